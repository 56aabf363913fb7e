/*
 * Handles the diagnostics panel of the main form. It builds the debug-level and end-of-line log
 * option lists and registers their label keys, then reacts to the panel's controls by sending
 * values through SetSimulation, SetDebug, SetValue, DiagnosticRun, DownloadBegin and
 * CalibrateBegin. Several handlers check SkipSendToDriver and return without sending anything when
 * it is true. UpdateDebug and UpdateEol rebuild control state from fields such as m_strDebugLevel
 * and m_strEOLMode. Long-running actions store the task id they get back in m_lTask* fields.
 */
using System;
using System.Drawing;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using DriverForms = Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public partial class MainForm
	{
		/// <summary>
		/// Must run before the lists and combo boxes are used, since it creates
		/// m_arraylistDebugOptions, m_arraylistEolLogOptions and m_arraylistSimulationOptions and
		/// binds the debug combo box.
		/// </summary>
		private void MainFormPanelDiagnostics()
		{
			// Reading Handle forces the tab control's window handle to be created; the returned
			// pointer itself is not used.
			IntPtr intptr = m_tabcontrolDiagnostics.Handle;

			// Add save logs form.
			m_savelogsform = new SaveLogsForm();
			ChildForms.Add(m_savelogsform);

			// Build debug option list
			m_arraylistDebugOptions = new System.Collections.ArrayList();

			// The three debug items share ID "debug" and differ only by Value. The same Value
			// string is registered as a label key and is what m_comboboxDebug_SelectedIndexChanged
			// and UpdateDebug switch on, so a change here must be made in those switches too.
			m_valueitemDebugOff = new ValueItem();
			m_valueitemDebugOff.ID = "debug";
			m_valueitemDebugOff.Value = "enum_debug_off";
			RegisteredLabels.Add(m_valueitemDebugOff.Value);
			m_arraylistDebugOptions.Add(m_valueitemDebugOff);

			m_valueitemDebugOn = new ValueItem();
			m_valueitemDebugOn.ID = "debug";
			m_valueitemDebugOn.Value = "enum_debug_on";
			RegisteredLabels.Add(m_valueitemDebugOn.Value);
			m_arraylistDebugOptions.Add(m_valueitemDebugOn);

			m_valueitemDebugCustom = new ValueItem();
			m_valueitemDebugCustom.ID = "debug";
			m_valueitemDebugCustom.Value = "enum_debug_custom";
			RegisteredLabels.Add(m_valueitemDebugCustom.Value);
			m_arraylistDebugOptions.Add(m_valueitemDebugCustom);

			// With ValueMember "Value", SelectedValue yields the enum_debug_* string rather than
			// the ValueItem itself, which is what the debug handlers compare against.
			m_comboboxDebug.DataSource = m_arraylistDebugOptions;
			m_comboboxDebug.DisplayMember = "Text";
			m_comboboxDebug.ValueMember = "Value";

			// Build eol log option list.
			m_arraylistEolLogOptions = new System.Collections.ArrayList();

			// The five end-of-line items share ID "eol". In eolmode1, UpdateEol uses this exact
			// list as the listbox source, and the home-camera and serial-number handlers select
			// m_valueitemActivityLog.Value from it.
			m_valueitemScannerInfo = new ValueItem();
			m_valueitemScannerInfo.ID = "eol";
			m_valueitemScannerInfo.Value = "enum_eol_scannerinfo";
			RegisteredLabels.Add(m_valueitemScannerInfo.Value);
			m_arraylistEolLogOptions.Add(m_valueitemScannerInfo);

			m_valueitemScannerTest = new ValueItem();
			m_valueitemScannerTest.ID = "eol";
			m_valueitemScannerTest.Value = "enum_eol_scannertest";
			RegisteredLabels.Add(m_valueitemScannerTest.Value);
			m_arraylistEolLogOptions.Add(m_valueitemScannerTest);

			m_valueitemComponentInput = new ValueItem();
			m_valueitemComponentInput.ID = "eol";
			m_valueitemComponentInput.Value = "enum_eol_componentinput";
			RegisteredLabels.Add(m_valueitemComponentInput.Value);
			m_arraylistEolLogOptions.Add(m_valueitemComponentInput);

			m_valueitemActivityLog = new ValueItem();
			m_valueitemActivityLog.ID = "eol";
			m_valueitemActivityLog.Value = "enum_eol_activitylog";
			RegisteredLabels.Add(m_valueitemActivityLog.Value);
			m_arraylistEolLogOptions.Add(m_valueitemActivityLog);

			m_valueitemGetRasters = new ValueItem();
			m_valueitemGetRasters.ID = "eol";
			m_valueitemGetRasters.Value = "enum_eol_getrasters";
			RegisteredLabels.Add(m_valueitemGetRasters.Value);
			m_arraylistEolLogOptions.Add(m_valueitemGetRasters);

			// Register other labels.
			RegisteredLabels.Add("debug_deleteprompt");
			RegisteredLabels.Add("debug_deletefail");

			RegisteredLabels.Add("diagcleardebuglog_prompt");
			RegisteredLabels.Add("diagclearscannerlog_prompt");

			RegisteredLabels.Add("serialnumber_fail");
			RegisteredLabels.Add("shipscanner_confirm");
			RegisteredLabels.Add("shipscanner_fail");
			RegisteredLabels.Add("shipscanner_success");
			RegisteredLabels.Add("scannertest_fail");
			RegisteredLabels.Add("scannertest_success");
			RegisteredLabels.Add("getrasters_fail");

			RegisteredLabels.Add("clearflash_confirm");

			// Register attributes.
			RegisteredSettings.Add("license");

			// Init simulation.
			m_arraylistSimulationOptions = new System.Collections.ArrayList();
			
			// Firmware file for end-of-line download.
			m_textboxFirmware.Text = System.Environment.GetEnvironmentVariable("GARTEDOR_FIRMWARE");
		} // void MainFormPanelDiagnostics

	#region Simulation Methods

		/// <summary>
		/// Maps a simulation flag's display text to its ID by a linear search of
		/// m_arraylistSimulationOptions, and the first match wins. If nothing matches, which is
		/// always the case while the list is still the empty one created in
		/// MainFormPanelDiagnostics, it logs and returns the text unchanged. The flag is then sent
		/// under its display text. A null argument is logged and throws ArgumentNullException.
		/// </summary>
		private string GetSimIdFromText(string a_strText)
		{
			if (a_strText == null)
			{
				Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Null argument: a_strText");
				throw new ArgumentNullException();
			}

			foreach (ValueItem valueitem in m_arraylistSimulationOptions)
			{
				if (valueitem.Text == a_strText)
				{
					return valueitem.ID;
				}
			}

			Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Simulation item not found: " + a_strText);
			return a_strText;
		} // string GetSimIdFromText

		/// <summary>
		/// Reverse of GetSimIdFromText: it returns the Text of the first item whose ID matches. An
		/// unknown ID is logged and returned as is, and null throws after logging.
		/// </summary>
		private string GetSimTextFromId(string a_strId)
		{
			if (a_strId == null)
			{
				Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Null argument: a_strId");
				throw new ArgumentNullException();
			}

			foreach (ValueItem valueitem in m_arraylistSimulationOptions)
			{
				if (valueitem.ID == a_strId)
				{
					return valueitem.Text;
				}
			}

			Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Simulation item not found: " + a_strId);
			return a_strId;
		} // string GetSimTextFromId

		private void SetSimulation()
		{
			// -1 matches no list index, so every flag is sent with its current checked state.
			SetSimulation(-1, false);
		} // void SetSimulation

		/// <summary>
		/// Collects the whole simulation state into one list of ValueItems and passes it to the
		/// ArrayList overload. The list holds "simulation", "simmodel" when a model is selected,
		/// one entry per flag keyed by GetSimIdFromText, and "simflatbed" when that combo box
		/// applies. Nothing is sent while SkipSendToDriver is true.
		/// </summary>
		private void SetSimulation(int a_iChangedItem, bool a_blChecked)
		{
			System.Collections.ArrayList arraylist = new System.Collections.ArrayList();

			if (SkipSendToDriver == true)
			{
				return;
			}

			arraylist.Add(new ValueItem("simulation", (m_drivercheckboxSimulation.Checked == true) ? "true" : "false", null));

			if (m_comboboxSimulationModel.SelectedItem != null)
			{
				arraylist.Add(new ValueItem("simmodel", m_comboboxSimulationModel.SelectedItem.ToString(), null));
			}

			// The flag loop runs from the ItemCheck event, which fires before the list box updates
			// its checked state. For the changed index, GetItemChecked still returns the old
			// value, so a_blChecked is used instead. Example with three flags where index 1 is
			// being checked: entries 0 and 2 come from GetItemChecked, and entry 1 is sent as
			// "true".
			for (int iItem = 0; iItem < m_checkedlistboxSimulationFlag.Items.Count; iItem ++)
			{
				string strText = m_checkedlistboxSimulationFlag.Items[iItem].ToString();
				string strChecked = (m_checkedlistboxSimulationFlag.GetItemChecked(iItem) == true) ? "true" : "false";

				if (a_iChangedItem == iItem)
				{
					arraylist.Add(new ValueItem(GetSimIdFromText(strText), (a_blChecked == true) ? "true" : "false", null));
				}
				else
				{
					arraylist.Add(new ValueItem(GetSimIdFromText(strText), strChecked, null));
				}
			}
	
			// The flatbed value is sent only when the combo box is visible and has a selection.
			// Index 0 is sent as an empty string, and any other index is sent as the item's text.
			if (m_comboboxSimulationFlatbed.Visible == true
				&& m_comboboxSimulationFlatbed.SelectedItem != null)
			{
				if (m_comboboxSimulationFlatbed.SelectedIndex == 0)
				{
					arraylist.Add(new ValueItem("simflatbed", "", null));
				}
				else
				{
					arraylist.Add(new ValueItem("simflatbed", m_comboboxSimulationFlatbed.SelectedItem.ToString(), null));
				}
			}

			// Hands the assembled list to the SetSimulation overload that takes an ArrayList.
			SetSimulation(arraylist);
		} // void SetSimulation

		/// <summary>
		/// CheckedChanged fires after the checkbox state has changed, so SetSimulation() reads the
		/// new value directly.
		/// </summary>
		private void m_drivercheckboxSimulation_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SetSimulation();
		} // void m_drivercheckboxSimulation_CheckedChanged

		private void m_comboboxSimulationModel_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SetSimulation();
		} // void m_comboboxSimulationModel_SelectedValueChanged

		private void m_comboboxSimulationFlatbed_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SetSimulation();
		} // void m_comboboxSimulationFlatbed_SelectedIndexChanged

		/// <summary>
		/// Passes the item index and its pending new state, because the list box has not applied
		/// NewValue yet when this event runs.
		/// </summary>
		private void m_checkedlistboxSimulationFlag_ItemCheck(object a_objectSender, System.Windows.Forms.ItemCheckEventArgs a_itemcheckeventargs)
		{
			SetSimulation(a_itemcheckeventargs.Index, (a_itemcheckeventargs.NewValue == System.Windows.Forms.CheckState.Checked) ? true : false);
		} // void m_checkedlistboxSimulationFlag_ItemCheck

	#endregion

		/// <summary>
		/// Rebuilds the diagnostics tabs from nothing, in a fixed order, based on UIMode. Debug and
		/// Log are always present. General needs setupservice or setupeol, Component additionally
		/// needs m_blSupportComponent, and Eol needs setupeol. Example: UIMode "setupservice" with
		/// component support gives General, Component, Debug, Log.
		/// </summary>
		private void ResetDiagnosticsTabs()
		{
			m_tabcontrolDiagnostics.TabPages.Clear();

			if (UIMode == "setupservice" || UIMode == "setupeol")
			{
				m_tabcontrolDiagnostics.TabPages.Add(m_drivertabpageDiagnosticsGeneral);
			}

			if (m_blSupportComponent == true)
			{
				if (UIMode == "setupservice" || UIMode == "setupeol")
				{
					m_tabcontrolDiagnostics.TabPages.Add(m_drivertabpageDiagnosticsComponent);
				}
			}

			m_tabcontrolDiagnostics.TabPages.Add(m_drivertabpageDiagnosticsDebug);
			m_tabcontrolDiagnostics.TabPages.Add(m_drivertabpageDiagnosticsLog);

			if (UIMode == "setupeol")
			{
				m_tabcontrolDiagnostics.TabPages.Add(m_drivertabpageDiagnosticsEol);
			}
		} // void ResetDiagnosticsTabs

		/// <summary>
		/// Picks the end-of-line log list by m_strEOLMode. eolmode1 uses the fixed eol options list
		/// itself, not a copy. eolmode2 keeps only the info, activity, version and trace entries of
		/// the current log droplist, in droplist order. Any other mode gives an empty list. The
		/// previous selection is restored only if its value still exists in the new list.
		/// </summary>
		private void UpdateEol()
		{
			// Store selected log.
			System.Collections.ArrayList currentLoglist = m_driverdroplistLog.DataSource as System.Collections.ArrayList;
			string strSelectedLogText = null;
			bool blSelectedLogFound = false;

			// Build eol loglist.
			System.Collections.ArrayList eollist = null;

			switch (m_strEOLMode)
			{
			  case "eolmode1":
				eollist = m_arraylistEolLogOptions;
				break;

			  case "eolmode2":
				eollist = new System.Collections.ArrayList();
				if (currentLoglist != null)
				{
					foreach (ValueItem valueitem in currentLoglist)
					{
						switch (valueitem.Value)
						{
						  case "info":
						  case "activity":
						  case "version":
						  case "trace":
							eollist.Add(valueitem);
							break;

						  default:
							break;
						}
					}
				}
				break;

			  default:
				eollist = new System.Collections.ArrayList();
				break;
			}

			// Reselect selected log.
			if (m_listboxEolLog.SelectedValue != null)
			{
				// The loop has no break, so it only records whether any item matched. When none
				// does, the selection is dropped and the listbox keeps its default selection after
				// rebinding.
				strSelectedLogText = m_listboxEolLog.SelectedValue.ToString();

				foreach (ValueItem valueitem in eollist)
				{
					if (strSelectedLogText == valueitem.Value)
					{
						blSelectedLogFound = true;
					}
				}

				if (blSelectedLogFound == false)
				{
					strSelectedLogText = null;
				}
			}

			// Replace eol loglist.
			if (eollist.Count != 0)
			{
				m_listboxEolLog.DataSource = eollist;
				m_listboxEolLog.DisplayMember = "Text";
				m_listboxEolLog.ValueMember = "Value";

				if (strSelectedLogText != null)
				{
					m_listboxEolLog.SelectedValue = strSelectedLogText;
				}
			}
			else
			{
				// DataSource must be cleared first, because WinForms rejects Items.Clear() while a
				// data source is bound.
				m_listboxEolLog.DataSource = null;
				m_listboxEolLog.Items.Clear();
			}
		} // void UpdateEol

		/// <summary>
		/// Selecting the Component tab while the control is visible starts a diagnostic session and
		/// keeps its task id. Selecting any other tab returns the stage to Normal.
		/// </summary>
		private void m_tabcontrolDiagnostics_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (m_tabcontrolDiagnostics.SelectedTab == m_drivertabpageDiagnosticsComponent
				&& m_tabcontrolDiagnostics.Visible == true)
			{
				m_lTaskDiagnostic = DiagnosticBegin();
			}
			else
			{
				SetStage(Stage.Normal);
			}
		} // void m_tabcontrolDiagnostics_SelectedIndexChanged

		private void m_driverbuttonClearFlash_Click(object a_objectSender, EventArgs a_eventargs) 
		{
			// Button2 makes "No" the default answer, so ClearFlash runs only on an explicit Yes.
			if (DriverForms.MessageBox.Show(m_strClearFlashMessage, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
			{
				ClearFlash();
			}
		} // void m_driverbuttonClearFlash_Click

		/// <summary>
		/// Reloads the selected log by reporting a "logtype" setting change with its value. A log
		/// must be selected, because SelectedValue is dereferenced directly.
		/// </summary>
		private void m_drivertoolstripbuttonLogsRefresh_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Select log.
			string strLog = m_driverdroplistLog.SelectedValue.ToString();
			SettingChanged(this, new DriverForms.SettingChangedEventArgs("logtype", strLog));
		} // void m_drivertoolstripbuttonLogsRefresh_Click

		/// <summary>
		/// m_blExitAfterFWDownload is reset to false before the download starts. This distinguishes
		/// a manual download from the serial-number path, which sets it to true.
		/// </summary>
		private void m_driverbuttonFWDownload_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Tell user to pick an .ekpgfw file to download.
			System.Windows.Forms.OpenFileDialog openfiledialog = new System.Windows.Forms.OpenFileDialog();
			openfiledialog.Filter = "(*.ekpgfw)|*.ekpgfw";
			openfiledialog.RestoreDirectory = true;

			// Download that file.
			if (openfiledialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK
				&& !String.IsNullOrEmpty(openfiledialog.FileName))
			{
				m_blExitAfterFWDownload = false;
				m_lTaskDownloadBegin = DownloadBegin(openfiledialog.FileName);
			}
		} // void m_driverbuttonFWDownload_Click

		/// <summary>
		/// Passes the images directory, the log droplist's option list and the selected log value
		/// to the save form, then shows it modally.
		/// </summary>
		private void m_drivertoolstripbuttonLogsSave_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Get images dir from browse button.
			m_savelogsform.ImagesDirectory = m_strImagesDirectory;
			m_savelogsform.LogListOptions = m_driverdroplistLog.DataSource as System.Collections.ArrayList;
			m_savelogsform.CurrentLog = m_driverdroplistLog.SelectedValue.ToString();

			m_savelogsform.ShowDialog(this);
		} // void m_drivertoolstripbuttonLogsSave_Click

		/// <summary>
		/// Only known log values get a prompt: scanner logs use the scanner prompt and debug logs
		/// use the debug prompt. Any other value leaves the result at No, so nothing is cleared.
		/// After clearing, the same "logtype" change as Refresh reloads the log.
		/// </summary>
		private void m_drivertoolstripbuttonLogsClear_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Confirm that the customer wants to clear the log.
			System.Windows.Forms.DialogResult dialogresult = System.Windows.Forms.DialogResult.No;

			switch (m_driverdroplistLog.SelectedValue.ToString())
			{
			  case "activity":
			  case "service":
			  case "trace":
			  case "operator":
				dialogresult = DriverForms.MessageBox.Show(m_strClearScannerLogPrompt, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
				break;

			  case "driverdebug":
			  case "imagingdebug":
			  case "scannerdebug":
				dialogresult = DriverForms.MessageBox.Show(m_strClearDebugLogPrompt, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
				break;

			  default:
				break;
			}

			// Clear log and reload.
			if (dialogresult == System.Windows.Forms.DialogResult.Yes)
			{
				ClearLog(m_driverdroplistLog.SelectedValue.ToString());
                SettingChanged(this, new DriverForms.SettingChangedEventArgs("logtype", m_driverdroplistLog.SelectedValue.ToString()));
			}
		} // void m_drivertoolstripbuttonLogsClear_Click

		private void m_driverbuttonDeleteDirectory_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Button2 makes "No" the default answer.
			System.Windows.Forms.DialogResult dialogresult = DriverForms.MessageBox.Show(m_strDeleteDirectoryPrompt, m_strDeleteTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);

			// Nothing happens if the user declines or the directory no longer exists.
			if (dialogresult == System.Windows.Forms.DialogResult.Yes
				&& System.IO.Directory.Exists(m_strImagesDirectory))
			{
				System.IO.DirectoryInfo directoryinfo = new System.IO.DirectoryInfo(m_strImagesDirectory);
				// GetFiles() with no pattern lists only the top directory, so files in subfolders
				// are never touched.
				System.IO.FileInfo[] fileinfoArray = directoryinfo.GetFiles();
			
				// Delete files in specified directory
				foreach (System.IO.FileInfo fileinfo in fileinfoArray)
				{
					// The extension is compared after lowercasing, so "A.TIF" and "b.Jpg" are
					// deleted, while ".tiff" or ".jpeg" files are kept.
					if (fileinfo.Extension.ToLowerInvariant() == ".tif"
						|| fileinfo.Extension.ToLowerInvariant() == ".jpg")
					{
						fileinfo.Delete();
					}
				}
			}
		} // void m_driverbuttonDeleteDirectory_Click

		private void m_drivertextboxImagesDirectory_TextChanged(object a_objectSender, EventArgs a_eventargs)
		{
		} // void m_drivertextboxImagesDirectory_TextChanged

		/// <summary>
		/// Off and On send fixed levels "0" and "1" with an empty filter and clear the custom flag.
		/// Custom sends nothing here: it enables the flag and filter boxes and sets
		/// m_blForceDebugCustom, and the values are sent once the user edits those boxes. A null
		/// SelectedValue, for example while the combo box has no selection, is ignored.
		/// </summary>
		private void m_comboboxDebug_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver == true)
			{
				return;
			}

			if (m_comboboxDebug.SelectedValue == null)
			{
				return;
			}

			switch (m_comboboxDebug.SelectedValue.ToString())
			{
			  case "enum_debug_off":
				SetDebug("0", "");
				m_blForceDebugCustom = false;
				break;

			  case "enum_debug_on":
				SetDebug("1", "");
				m_blForceDebugCustom = false;
				break;

			  case "enum_debug_custom":
				m_textboxDebugFlag.Enabled = true;
				m_textboxDebugFilter.Enabled = true;
				m_blForceDebugCustom = true;
				break;

			  default:
				break;
			}
		} // void m_comboboxDebug_SelectedIndexChanged

		private void m_textboxDebugFlag_TextChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver == true)
			{
				return;
			}

			// Sends the flag and filter together, and only while Custom is selected. The combo box
			// must have a selection, since SelectedValue is dereferenced without a null check.
			if (m_comboboxDebug.SelectedValue.ToString() == "enum_debug_custom")
			{
				SetDebug(m_textboxDebugFlag.Text, m_textboxDebugFilter.Text);
			}
		} // void m_textboxDebugFlag_TextChanged

		private void m_textboxDebugFilter_TextChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver == true)
			{
				return;
			}

			// Same rule as the flag box: both values are sent together, and only in Custom mode.
			if (m_comboboxDebug.SelectedValue.ToString() == "enum_debug_custom")
			{
				// An empty filter is sent as well.
				SetDebug(m_textboxDebugFlag.Text, m_textboxDebugFilter.Text);
			}
		} // void m_textboxDebugFilter_TextChanged

		/// <summary>
		/// Sets the success-message flag before starting the image test, and keeps the returned
		/// task id in m_lTaskDiagnosticRunScannerTest.
		/// </summary>
		private void m_driverbuttonImageTest_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Display hourglass.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Begin test.
			m_blScannerTestDisplaySuccessMessage = true;
			m_lTaskDiagnosticRunScannerTest = DiagnosticRun("diagimagetest", "true");
		} // void m_driverbuttonImageTest_Click

		/// <summary>
		/// Writes the level and filter into their text boxes, then picks the combo entry. Custom
		/// applies when forced or when a filter exists, "0" gives Off, "1" gives On, and any other
		/// level gives Custom. Text boxes are enabled only for Custom. The force flag persists, so
		/// once Custom is in effect a later level of "0" still shows Custom until the user picks
		/// Off or On. Example: level "1" with an empty filter and no force shows On; level "0" with
		/// filter "scan" shows Custom.
		/// </summary>
		private void UpdateDebug()
		{
			DriverForms.DriverTextBox.SetText(m_textboxDebugFlag, m_strDebugLevel);
			DriverForms.DriverTextBox.SetText(m_textboxDebugFilter, m_strDebugFilter);
			
			if (m_blForceDebugCustom == true || !String.IsNullOrEmpty(m_strDebugFilter))
			{
				m_comboboxDebug.SelectedValue = "enum_debug_custom";
				m_textboxDebugFlag.Enabled = true;
				m_textboxDebugFilter.Enabled = true;

				m_blForceDebugCustom = true;
			}
			else if (m_strDebugLevel == "0")
			{
				m_comboboxDebug.SelectedValue = "enum_debug_off";
				m_textboxDebugFlag.Enabled = false;
				m_textboxDebugFilter.Enabled = false;

				m_blForceDebugCustom = false;
			}
			else if (m_strDebugLevel == "1")
			{
				m_comboboxDebug.SelectedValue = "enum_debug_on";
				m_textboxDebugFlag.Enabled = false;
				m_textboxDebugFilter.Enabled = false;

				m_blForceDebugCustom = false;
			}
			else
			{
				m_comboboxDebug.SelectedValue = "enum_debug_custom";
				m_textboxDebugFlag.Enabled = true;
				m_textboxDebugFilter.Enabled = true;

				m_blForceDebugCustom = true;
			}
		} // void UpdateDebug

		private void m_driverbuttonCalibrate_Click(object a_objectSender, EventArgs a_eventargs)
		{
			m_calibrationform.ShowForm(this);
		} // void m_driverbuttonCalibrate_Click

		private void m_driverbuttonMeterPower_Click(object a_objectSender, EventArgs a_eventargs)
		{			
			// Converts the displayed value back to a raw count by dividing by DisplayFactor and
			// rounding half away from zero. A quotient of 2.5 becomes 3 rather than the 2 that
			// banker's rounding would give.
			long lValue = (long)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterPower.Value) / m_drivernumericupdownMeterPower.DisplayFactor, MidpointRounding.AwayFromZero);
			
			SetValue("meterpower", lValue.ToString());
		} // void m_driverbuttonMeterPower_Click

		private void m_driverbuttonMeterTransport_Click(object a_objectSender, EventArgs a_eventargs)
		{
			long lValue = (long)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterTransport.Value) / m_drivernumericupdownMeterTransport.DisplayFactor, MidpointRounding.AwayFromZero);
			
			SetValue("metertransport", lValue.ToString());
		} // void m_driverbuttonMeterTransport_Click

		private void m_driverbuttonMeterLampFront_Click(object a_objectSender, EventArgs a_eventargs)
		{
			long lValue = (long)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterLampFront.Value) / m_drivernumericupdownMeterLampFront.DisplayFactor, MidpointRounding.AwayFromZero);

			SetValue("meterlampfront", lValue.ToString());
		} // void m_driverbuttonMeterLampFront_Click

		private void m_driverbuttonMeterLampRear_Click(object a_objectSender, EventArgs a_eventargs)
		{
			long lValue = (long)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterLampRear.Value) / m_drivernumericupdownMeterLampRear.DisplayFactor, MidpointRounding.AwayFromZero);

			SetValue("meterlamprear", lValue.ToString());
		} // void m_driverbuttonMeterLampRear_Click

		private void m_driverbuttonMeterPagesScanned_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// The page count is sent without a display factor. Convert.ToInt32 on a decimal rounds
			// to the nearest integer with ties to even, so 2.5 becomes 2.
			int iValue = Convert.ToInt32(m_drivernumericupdownMeterPageCount.Value);

			SetValue("meterpagecount", iValue.ToString());
		} // void m_driverbuttonMeterPagesScanned_Click

		private void m_driverbuttonMeterFirstScanDate_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// The string is built field by field, so its layout does not follow the current
			// culture's date format.
			string strDateTime = m_driverdatetimepicker.Value.Year.ToString("D4")
				+ "/"
				+ m_driverdatetimepicker.Value.Month.ToString("D2")
				+ "/"
				+ m_driverdatetimepicker.Value.Day.ToString("D2")
				+ " "
				+ m_driverdatetimepicker.Value.Hour.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Minute.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Second.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Millisecond.ToString("D3");

			SetValue("meterfirstscan", strDateTime);
		} // void m_driverbuttonMeterFirstScanDate_Click

		private void m_driverbuttonMeterSetAll_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Sends every meter in turn with the same gating as Clear. Power and transport are
			// sent only when the transport meter is defined, and rear lamp only when it is
			// defined. Front lamp, page count and first scan are always sent.
			int iValue;

			if (m_blMeterTransportUndefined == false)
			{
				// Rounded half away from zero, as each meter's own Set does.
				iValue = (int)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterPower.Value) / m_drivernumericupdownMeterPower.DisplayFactor, MidpointRounding.AwayFromZero);
				SetValue("meterpower", iValue.ToString());

				iValue = (int)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterTransport.Value) / m_drivernumericupdownMeterTransport.DisplayFactor, MidpointRounding.AwayFromZero);
				SetValue("metertransport", iValue.ToString());
			}

			if (m_blMeterLampRearUndefined == false)
			{
				iValue = (int)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterLampRear.Value) / m_drivernumericupdownMeterLampRear.DisplayFactor, MidpointRounding.AwayFromZero);
				SetValue("meterlamprear", iValue.ToString());
			}

			iValue = (int)Math.Round(Convert.ToDouble(m_drivernumericupdownMeterLampFront.Value) / m_drivernumericupdownMeterLampFront.DisplayFactor, MidpointRounding.AwayFromZero);
			SetValue("meterlampfront", iValue.ToString());

			iValue = Convert.ToInt32(m_drivernumericupdownMeterPageCount.Value);
			SetValue("meterpagecount", iValue.ToString());

			// This builds the form "yyyy/MM/dd HH:mm:ss:fff" with zero-padded fields.
			string strDateTime = m_driverdatetimepicker.Value.Year.ToString("D4")
				+ "/"
				+ m_driverdatetimepicker.Value.Month.ToString("D2")
				+ "/"
				+ m_driverdatetimepicker.Value.Day.ToString("D2")
				+ " " 
				+ m_driverdatetimepicker.Value.Hour.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Minute.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Second.ToString("D2")
				+ ":"
				+ m_driverdatetimepicker.Value.Millisecond.ToString("D3");

			SetValue("meterfirstscan", strDateTime);
		} // void m_driverbuttonMeterSetAll_Click

		private void m_drivertoolstripbuttonMeterClear_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Numeric meters are reset to "0" and the first-scan date to an empty string, skipping
			// undefined meters exactly as Set All does.
			if (m_blMeterTransportUndefined == false)
			{
				SetValue("meterpower", "0");
				SetValue("metertransport", "0");
			}

			if (m_blMeterLampRearUndefined == false)
			{
				SetValue("meterlamprear", "0");
			}

			SetValue("meterlampfront", "0");
			SetValue("meterpagecount", "0");
			SetValue("meterfirstscan", "");
		} // void m_drivertoolstripbuttonMeterClear_Click

		private void m_drivertoolstripbuttonMeterRefresh_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Re-reads all registered values instead of only the meter entries.
			GetRegisteredValues();
		} // void m_drivertoolstripbuttonMeterRefresh_Click

		private void m_toolstripbuttonRefreshTime_Click(object a_objectSender, EventArgs a_eventargs)
		{
			System.Collections.ArrayList arraylistValue = new System.Collections.ArrayList();

			// Only the local and UTC time values are requested.
			arraylistValue.Add("timedate");
			arraylistValue.Add("timedateutc");

			GetValues(arraylistValue);
		} // void m_toolstripbuttonRefreshTime_Click

		/// <summary>
		/// Lays out the meter group by the two undefined flags. Panels step 32 pixels apart, the
		/// group box height is the page-count panel's Y plus 96, and the configure group sits 18
		/// below the box. Example: with both meters undefined, the page panel is at 82, the box is
		/// 178 high and configure is at 196. When both meters are defined, nothing is moved and the
		/// current layout stays.
		/// </summary>
		private void UpdateMeterLocation()
		{
		// Meter page: push down panels when necessary instead of
		// using a scroll bar.
			
			if (m_blMeterTransportUndefined
				&& m_blMeterLampRearUndefined)
			{
				// Meter pages:
				//		Page 1 with lamp counter.
				//		Page 3 with page counter -AND- first scan.

				// Move panels to the ideal position.
				m_panelMeterLampFront.Location = new Point(m_panelMeterLampFront.Location.X, 50);
				// 82 is 50 + 32, the next slot under the front lamp panel.
				m_panelMeterPagesScanned.Location = new Point(m_panelMeterPagesScanned.Location.X, 82);
				
				// Correct the group box.
				m_drivergroupboxMeter.Size = new Size(m_drivergroupboxMeter.Size.Width, 178);

				// Move down custom group section.
				m_drivergroupboxConfigure.Location = new Point(m_drivergroupboxConfigure.Location.X, 196);
			}
			else if (m_blMeterTransportUndefined
				&& m_blMeterLampRearUndefined == false)
			{
				// Meter pages:
				//		Page 1 with lamp counter.
				//		Page 2 with lamp counter.
				//		Page 3 with page counter -AND- first scan.

				// Move panels to the ideal position.
				m_panelMeterLampFront.Location = new Point(m_panelMeterLampFront.Location.X, 50);
				// With only the rear lamp defined, the rear panel takes the second slot and the
				// page counter moves to the third, at 114.
				m_panelMeterLampRear.Location = new Point(m_panelMeterLampRear.Location.X, 82);
				m_panelMeterPagesScanned.Location = new Point(m_panelMeterPagesScanned.Location.X, 114);
				
				// Correct the group box.
				m_drivergroupboxMeter.Size = new Size(m_drivergroupboxMeter.Size.Width, 210);

				// Move down custom group section.
				m_drivergroupboxConfigure.Location = new Point(m_drivergroupboxConfigure.Location.X, 228);
			}
			else if (m_blMeterTransportUndefined == false
				&& m_blMeterLampRearUndefined)
			{
				// Meter pages:
				//		Page 1 with lamp counter.
				//		Page 2 with lamp counter -AND- lamp counter.
				//		Page 3 with page counter -AND- first scan.

				// Move the page counter panel and correct the group box.
				m_panelMeterPagesScanned.Location = new Point(m_panelMeterPagesScanned.Location.X, 146);
				// In this case the lamp panels keep their current positions, and only the page
				// panel (146), the box height (242 = 146 + 96) and the configure group (260)
				// change.
				m_drivergroupboxMeter.Size = new Size(m_drivergroupboxMeter.Size.Width, 242);

				// Move down custom group section.
				m_drivergroupboxConfigure.Location = new Point(m_drivergroupboxConfigure.Location.X, 260);
			}
		} // void UpdateMeterLocation

		/// <summary>
		/// Each calibration button first returns to the normal stage and sends the calibration
		/// type, then configures the scanning form before CalibrateBegin. UDDS and mechanical close
		/// the UI afterwards only in eolmode1. Image and magnification never close it. All four
		/// show the activity log and skip the success message.
		/// </summary>
		private void m_driverbuttonCalibrationUdds_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			// Configure scanning progress form.
			SetValue("calibrationtype", "udds");
			m_scanningform.Calibrate = true;
			m_scanningform.CloseUi = (m_strEOLMode == "eolmode1");
			m_scanningform.SetLog = "activity";
			m_scanningform.SkipCalibrateSuccessMessage = true;

			CalibrateBegin();
		}

		/// <summary>
		/// Same sequence as UDDS with type "image", but CloseUi is always false.
		/// </summary>
		private void m_driverbuttonCalibrationImage_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			// Configure scanning progress form.
			SetValue("calibrationtype", "image");
			m_scanningform.Calibrate = true;
			m_scanningform.CloseUi = false;
			m_scanningform.SetLog = "activity";
			m_scanningform.SkipCalibrateSuccessMessage = true;

			CalibrateBegin();
		}

		/// <summary>
		/// Same sequence as UDDS with type "mechanical", and CloseUi also follows eolmode1.
		/// </summary>
		private void m_driverbuttonCalibrationMechanical_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			// Configure scanning progress form.
			SetValue("calibrationtype", "mechanical");
			m_scanningform.Calibrate = true;
			m_scanningform.CloseUi = (m_strEOLMode == "eolmode1");
			m_scanningform.SetLog = "activity";
			m_scanningform.SkipCalibrateSuccessMessage = true;

			CalibrateBegin();
		}

		/// <summary>
		/// Same sequence as image calibration with type "magnification", so CloseUi is always
		/// false.
		/// </summary>
		private void m_driverbuttonCalibrationMagnification_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			// Configure scanning progress form.
			SetValue("calibrationtype", "magnification");
			m_scanningform.Calibrate = true;
			m_scanningform.CloseUi = false;
			m_scanningform.SetLog = "activity";
			m_scanningform.SkipCalibrateSuccessMessage = true;

			CalibrateBegin();
		}

		/// <summary>
		/// Suppresses the success message for this run, starts the camera-lock diagnostic, then
		/// switches the end-of-line log to activity. In eolmode1 the listbox holds the fixed eol
		/// items, so it uses m_valueitemActivityLog.Value. Otherwise the list is the filtered
		/// droplist, whose value is "activity". A listbox selection must exist, because
		/// SelectedValue is dereferenced.
		/// </summary>
		private void m_driverbuttonHomeCamera_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			// Do not display success message.
			m_blShipScannerDisplaySuccessMessage = false;
			m_lTaskDiagnosticRunShipScanner = DiagnosticRun("diaglockcamera", "true");

			if (m_strEOLMode == "eolmode1")
			{
				if (m_listboxEolLog.SelectedValue.ToString() != m_valueitemActivityLog.Value)
				{
					m_listboxEolLog.SelectedValue = m_valueitemActivityLog.Value;
				}
			}
			else
			{
				if (m_listboxEolLog.SelectedValue.ToString() != "activity")
				{
					m_listboxEolLog.SelectedValue = "activity";
				}
			}
		} // void m_driverbuttonHomeCamera_Click

		private void m_driverbuttonResetScanner_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();
			// The reset task id is stored in m_lTaskExitEOL.
			m_lTaskExitEOL = ResetScanner();
		} // void m_driverbuttonResetScanner_Click

		/// <summary>
		/// When a firmware path is present (initialised from GARTEDOR_FIRMWARE), it writes the
		/// serial number, starts the firmware download and sets m_blExitAfterFWDownload. With no
		/// path, the serial-number task id is stored in both m_lTaskSetSerialNumber and
		/// m_lTaskExitEOL.
		/// </summary>
		private void m_driverbuttonEolSerialNumber_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SetStageNormal();

			if (!String.IsNullOrEmpty(m_textboxFirmware.Text))
			{
				m_lTaskSetSerialNumber = SetValue("serialnumber", m_drivertextboxEolSerialNumber.Text);
				m_lTaskDownloadBegin = DownloadBegin(m_textboxFirmware.Text);
				m_blExitAfterFWDownload = true;
			}
			else
			{
				m_lTaskExitEOL =
					m_lTaskSetSerialNumber = SetValue("serialnumber", m_drivertextboxEolSerialNumber.Text);
			}

			// Same activity-log switch as the home-camera handler, with the same need for an
			// existing selection.
			if (m_strEOLMode == "eolmode1")
			{
				if (m_listboxEolLog.SelectedValue.ToString() != m_valueitemActivityLog.Value)
				{
					m_listboxEolLog.SelectedValue = m_valueitemActivityLog.Value;
				}
			}
			else
			{
				if (m_listboxEolLog.SelectedValue.ToString() != "activity")
				{
					m_listboxEolLog.SelectedValue = "activity";
				}
			}
		} // void m_driverbuttonEolSerialNumber_Click
	} // MainForm
} // Velneto.LorsaTix.TwainGuiGartedor
