using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;


//  disable warnings about XML comments
#pragma warning disable 1591

namespace Velneto.LorsaTix.TwainGuiGartedor 
{
	public partial class MainForm: DriverFormMain 
    {
		//---------------------------------------------------------------------
		//  LimitComboToAvailableIA - 
		//  This function takes in a control, and a list of settings for IA (as well as IA template settings)
		//  and filters the list for the specified IA levels.
		//
		//  Parameters:
		//    a_combobox -          the combo box that receives the filtered levels
		//    a_driverdroplist -    the list holding all possible IA levels
		//
		private void LimitComboToAvailableIA(ComboBox a_combobox,
			DriverDropList a_driverdroplist)
		{			
			// Collects which image address levels are named by the B, C and D templates. Only the
			// first character of each template counts, so "1", "2" or "3" sets the matching flag
			// and anything else is only logged.
			bool blLevel1 = false, blLevel2 = false, blLevel3 = false;
			bool defaultSelected = false;
			string curValue = null;

			if (a_combobox == null) 
			{
				Log.WriteMessage("Null argument: a_combobox");
				throw new ArgumentNullException();
			}

			if (a_driverdroplist == null) 
			{
				Log.WriteMessage("Null argument: a_driverdroplist");
				throw new ArgumentNullException();
			}
			
			ArrayList arraylistLevels = new ArrayList();   // contains the filtered set of IA levels
			ArrayList allValues = a_driverdroplist.DataSource as ArrayList;   // all possible IA levels

			// The selection is read before the data source is cleared, so it can be restored after
			// the list is rebuilt.
			if (a_driverdroplist.SelectedValue != null) 
			{
				curValue = a_driverdroplist.SelectedValue.ToString();
			}

			// We need to clear the data source here, otherwise on the SelectedIndexChanged lines below it will try
			// to change values and we get stuck in an infinite loop.
			a_combobox.DataSource = null;

			// With no levels to offer, the combo box is left with no data source and nothing
			// selected.
			if (allValues == null || allValues.Count == 0) 
			{
				// no IA levels were listed, so return
				return;
			}

			// now set up the levels the user has selected

			if ((m_drivertextboxIATemplateB.Text !=null) && (m_drivertextboxIATemplateB.Text.Length != 0))
			{
				switch (m_drivertextboxIATemplateB.Text[0])
				{
					case '1':
						blLevel1 = true;
						break;
					
					case '2':
						blLevel2 = true;
						break;

					case '3':
						blLevel3 = true;
						break;

                    default:
                        Log.WriteMessage("Unexpected iatemplateb: " + m_drivertextboxIATemplateB.Text[0]);
                        break;
				}

			}

			if ((m_drivertextboxIATemplateC.Text != null) && (m_drivertextboxIATemplateC.Text.Length != 0))
			{
				switch (m_drivertextboxIATemplateC.Text[0])
				{
					case '1':
						blLevel1 = true;
						break;
					
					case '2':
						blLevel2 = true;
						break;

					case '3':
						blLevel3 = true;
						break;

                    default:
                        Log.WriteMessage("Unexpected iatemplatec: " + m_drivertextboxIATemplateC.Text[0]);
                        break;
				}

			}

			if ((m_drivertextboxIATemplateD.Text != null) && (m_drivertextboxIATemplateD.Text.Length != 0))
			{
				switch (m_drivertextboxIATemplateD.Text[0])
				{
					case '1':
						blLevel1 = true;
						break;
					
					case '2':
						blLevel2 = true;
						break;

					case '3':
						blLevel3 = true;
						break;

                    default:
                        Log.WriteMessage("Unexpected iatemplated: " + m_drivertextboxIATemplateD.Text[0]);
                        break;
				}

			}


			// Set this b4 terminating condition for logging, at least
			blLevel1 = true;

			// If we made it here, we know we need to make some changes to the options.
			if (blLevel1 == false && blLevel2 == false && blLevel3 == false)
			{
				return;
			}

			// "none" is always kept. A level entry is kept only when some template uses that
			// level, and unknown values are dropped.
			foreach (ValueItem element in allValues) 
			{
				switch (element.Value) 
				{
                    case "none":
						arraylistLevels.Add(element);
						break;
                    case "level1":
						if (blLevel1)
							arraylistLevels.Add(element);
						break;
                    case "level2":
						if (blLevel2)
							arraylistLevels.Add(element);
						break;
                    case "level3":
						if (blLevel3)
							arraylistLevels.Add(element);
						break;
					default:
						Log.WriteMessage("Unexpected level: " + element.Value);
						break;
				}
			}

			a_combobox.ValueMember = "Value";
			a_combobox.DisplayMember = "Text";
			a_combobox.DataSource = arraylistLevels;

            // A null current value falls to the default branch without logging, so the selection
            // then falls back to level 1.
            switch (curValue)
            {
                case "none":
                    defaultSelected = true;
                    break;
                case "level1":
                    if (blLevel1)
                        defaultSelected = true;
                    break;
                case "level2":
                    if (blLevel2)
                        defaultSelected = true;
                    break;
                case "level3":
                    if (blLevel3)
                        defaultSelected = true;
                    break;
                default:
                    if (curValue != null)
                        Log.WriteMessage("Unexpected level: " + curValue);
                    break;
            }

			if (defaultSelected) 
			{
				// The current setting is still valid, so select it.
				a_combobox.SelectedValue = curValue;	
			}
			else
			{
				// The current setting is no longer a valid selection, so fall back to level 1.
                a_combobox.SelectedValue = "level1";
			}
		}



		private void UpdateTransport()
		{			
			//If the access is undefined, hide the control.
			bool timeoutUndefined = (m_driverdroplistAdfTimeoutResponse.Access == "undefined");
			// Multifeed and Easy Stacking are hidden only when undefined. Auto start is also
			// hidden when disabled.
			bool handlingDisabled = (m_drivercheckboxAdfHandling.Access == "undefined");
			bool easyDisabled = (m_drivercheckboxEasyStacking.Access == "undefined");
			bool autoStartDisabled = (m_drivercheckboxAdfAutoStart.Access == "undefined" || 
                                        m_drivercheckboxAdfAutoStart.Access == "disabled");

			//  this panel contains the "ADF Timeout" settings

			if (timeoutUndefined)
			{
				m_driverlabelAdfTimeoutResponse.Visible = false;
				m_driverdroplistAdfTimeoutResponse.Visible = false;
				// The group box is cut back to where the hidden label began, so no empty space is
				// left.
				m_drivergroupboxAdfTimeout.Height = m_driverlabelAdfTimeoutResponse.Top;
			}
			else
			{
				m_driverlabelAdfTimeoutResponse.Visible = true;
				m_driverdroplistAdfTimeoutResponse.Visible = true;
				// Leaves a margin of 9 pixels below the drop list.
				m_drivergroupboxAdfTimeout.Height = (m_driverdroplistAdfTimeoutResponse.Bottom + 9);
			}

			//  this panel contains several settings in the "Scanning with Document Feeder" 
			//  section of the "Setup - Options" tab:
			//    "Scan automatically"
			//    "Multifeed"
			//    "Easy Stacking"

			m_drivercheckboxAdfAutoStart.Top = m_drivergroupboxAdfTimeout.Bottom + 10;
			// Auto start and Multifeed share one row, directly below the timeout box.
			m_drivercheckboxAdfHandling.Top  = m_drivergroupboxAdfTimeout.Bottom + 10;

			m_drivercheckboxAdfAutoStart.Visible = !autoStartDisabled;
			m_drivercheckboxAdfHandling.Visible  = !handlingDisabled;

			// When both row checkboxes are hidden, Easy Stacking moves up into their row.
			if (autoStartDisabled && handlingDisabled) 
			{
				m_drivercheckboxEasyStacking.Top = m_drivercheckboxAdfHandling.Top;
			}
			else
			{
				m_drivercheckboxEasyStacking.Top = m_drivercheckboxAdfHandling.Bottom + 6;
			}

			//  hide the "Easy Stacking" checkbox if it should be hidden

			if (easyDisabled)
			{
				m_drivercheckboxEasyStacking.Visible = false;			
				// The feeder box ends where Easy Stacking would have started, so the hidden box
				// takes no space.
				m_drivergroupboxDocumentFeeder.Height = m_drivercheckboxEasyStacking.Top;
			}
			else
			{
				m_drivercheckboxEasyStacking.Visible = true;
				m_drivergroupboxDocumentFeeder.Height = (m_drivercheckboxEasyStacking.Bottom + 6);
			}
		}

		private void UpdatePrinterWriteSequence()
		{
			ArrayList options = m_driverdroplistPrinterWriteSequence.DataSource as ArrayList;

			foreach (ValueItem item in options)
			{
				switch (item.Value)
				{
                    case "imageaddressa":
                    case "imageaddressb":
                    case "imageaddressc":
                    case "imageaddressd":
						// The label for an image address entry comes from the first character of
						// its print string. The levels map to "1" to "3", fixed maps to "F", and
						// any other character keeps the current text.
						string str = m_printer.GetPrintString(m_printer.GetWriteSequenceChar(item.Value));
						
						if (!string.IsNullOrEmpty(str))
						{
							switch (str[0])
							{
								case '1':
									item.Text = m_strIASequenceLevel1;
									break;
								
								case '2':
									item.Text = m_strIASequenceLevel2;
									break;

								case '3':
									item.Text = m_strIASequenceLevel3;
									break;

								case 'F':
									item.Text = m_strIASequenceFixed;
									break;
							}
						}

						break;
				}
			}

			// The list is rebuilt after relabelling so it shows the new texts.
			UpdatePrinterWriteSequenceList();
		}

		private void UpdatePrinterWriteSequenceList()
		{			
			ArrayList options = m_driverdroplistPrinterWriteSequence.DataSource as ArrayList;  // all possible options
			ArrayList current = new ArrayList();  // currently selected options
			
			int selectedIndex = m_listboxPrinterWriteSequence.SelectedIndex;  // currently selected item

			// Get the text representation of the current selection			
			string writeSequence = m_printer.GetWriteSequence();
			// Each character of the write sequence adds its matching entry, so a repeated item
			// shows up once per occurrence and in sequence order.
			char[] writeSequenceArray = writeSequence.ToCharArray();	
			
			// Recreate the current selection list
			foreach (char c in writeSequenceArray)
			{
				string currentval = m_printer.GetWriteSequenceSetting(c);
				
				foreach (ValueItem item in options)
				{
					// Image addresses whose print string is empty are left out of the list.
					if (!IsUndefinedIA(item.Value) && item.Value == currentval)
					{
						current.Add(item);
					}
				}
			}

			if (current.Count == 0)
			{
				// Nothing in the printer write sequence
				m_listboxPrinterWriteSequence.DataSource = null;
				m_listboxPrinterWriteSequence.Items.Clear();
				
				m_drivertoolstripbuttonPrinterWriteSequenceDelete.Enabled = false;
				m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Enabled = false;
				m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Enabled = false;

				// Show the "Changes cannot be made" text box
				m_textboxPrinterTemplateEmpty.Visible = true;
				m_listboxPrinterWriteSequence.Visible = false;

				//---Hide all the write sequence options---
				ShowPrinterWriteSequenceSetting(null);
				
				return;
			}

			// Show the new list
			m_listboxPrinterWriteSequence.DataSource = current;
			m_listboxPrinterWriteSequence.DisplayMember = "Text";
			m_listboxPrinterWriteSequence.ValueMember = "Value";

			// Update buttons
			m_drivertoolstripbuttonPrinterWriteSequenceDelete.Enabled = true;
		
			//  if we're currently in the process of adding an item to the write sequence, set the selection to
			//  be the last item in the list.  if the selectedIndex is too big for any reason (this could happen
			//  because the dialog has been cancelled, but the focus hasn't returned to the choices list and
			//  the validate function hasn't been called), fix that, too.

			if (m_blAddingWriteSequence || (selectedIndex >= m_listboxPrinterWriteSequence.Items.Count))
			{
				selectedIndex = m_listboxPrinterWriteSequence.Items.Count - 1;
				m_blAddingWriteSequence = false;
			}

			// An index of -1 leaves the list with nothing selected.
			if (selectedIndex >= 0)
			{
				m_listboxPrinterWriteSequence.SelectedIndex = selectedIndex;
			}

			// Show the list
			m_textboxPrinterTemplateEmpty.Visible = false;
			m_listboxPrinterWriteSequence.Visible = true;
		}

		private void UpdatePrinterWriteSequenceAddOptions()
		{
			//---Add options based on the current setting---
			ArrayList availableOptions = new ArrayList();  // contains the available options
			ArrayList options = m_driverdroplistPrinterWriteSequence.DataSource as ArrayList;  // all possible options
			// This is the length of the full print string for the current sequence, which is used
			// to check what still fits.
			int currentPrintStringLength = m_printer.GetPrintString().Length;
			
			// Return if there are no options
			if (options == null || options.Count == 0)
			{
				// With no options at all, the Add menu is emptied and disabled.
				m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DropDownItems.Clear();
				m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Enabled = false;

				return;
			}
			
			foreach (ValueItem val in options)
			{
				//ignore undefined image addresses
				if (IsUndefinedIA(val.Value))
				{
					continue;		
				}

				// Add this setting to the available options if its length fits in our available space
				int availableLength = m_printer.GetPrintString(m_printer.GetWriteSequenceChar(val.Value)).Length;
				// Appending must keep the whole print string within the limit. With the current
				// string at 35 characters and a limit of 40, a 5-character item is offered and a
				// 6-character one is not.
				if (currentPrintStringLength + availableLength <= Printer.MAX_PRINT_STRING)
				{
					availableOptions.Add(val);
				}
			}

			// Add the settings to the button
			m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DropDownItems.Clear();
			foreach (ValueItem val in availableOptions)
			{
				// Add this to the drop down list
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Text = val.Text;
				menuItem.Name = val.Value;
				m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DropDownItems.Add(menuItem);
			}
			
			//if this is 0, don't let them be able to add anything. We don't want them accidentally adding 
			//nothing, which may actually add an extra space in to the print string
			m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Enabled = (m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DropDownItems.Count > 0);
		}

		private void UpdatePrinterWriteSequenceModifyOptions()
		{
			ArrayList options = m_driverdroplistPrinterWriteSequence.DataSource as ArrayList;  // all possible options
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;			
			
			// Modify needs both options and a selected item. Otherwise the menu is emptied and
			// disabled.
			if (options == null || options.Count == 0 || iselectedindex == -1)
			{
				m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.DropDownItems.Clear();
				m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Enabled = false;
				
				return;
			}

			ArrayList allowed = new ArrayList();
			char [] currentlistarray = m_printer.GetWriteSequence().ToCharArray();

			foreach(ValueItem val in options)
			{
				if(IsUndefinedIA(val.Value))
				{
					continue;		// We can ignore undefined image addresses
				}

				// The candidate replaces the selected slot in a copy of the sequence, so the old
				// item's length is not counted. For example, with a limit of 40, a 38-character
				// string and a 6-character selected item, a 6-character candidate gives 38, which
				// fits, even though appending it would not.
				currentlistarray[iselectedindex] = m_printer.GetWriteSequenceChar(val.Value);
				string testsequence = new string(currentlistarray);
				string value = m_printer.GetPrintString(testsequence);
				if (value.Length <= Printer.MAX_PRINT_STRING)  
				{
					//only add this item if the resulting print string still fits.
					allowed.Add(val);
				}
			}


			//add the settings to the button.
			
			m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.DropDownItems.Clear();			//get rid of all of the old values.
			foreach(ValueItem val in allowed)
			{
				// Add this to the drop down list
				ToolStripMenuItem toolstripitem = new ToolStripMenuItem();
				toolstripitem.Text = val.Text;
				toolstripitem.Name = val.Value;

				m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.DropDownItems.Add(toolstripitem);
			}

			m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Enabled = true;
		}
		
		/// <summary>
		/// True only for an image address A to D whose print string is null or empty. Every other
		/// setting is treated as defined.
		/// </summary>
		private bool IsUndefinedIA(string a_strSetting)
		{		
			switch (a_strSetting)
			{
				case "imageaddressa":
				case "imageaddressb":
				case "imageaddressc":
				case "imageaddressd":
					string str = m_printer.GetPrintString(m_printer.GetWriteSequenceChar(a_strSetting));
					return (string.IsNullOrEmpty(str));
			}

			return false;
		}

		private void UpdatePrinterString()
		{
			m_textboxPrinterString.Text = m_printer.GetPrintString();

			// Show the currently selected setting if there is one
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;			
			// The caret goes to the end of the text first, so with no selection in the list
			// nothing is highlighted.
			m_textboxPrinterString.Select(m_textboxPrinterString.Text.Length, 0);
			if (iselectedindex != -1)
			{
				string value = m_listboxPrinterWriteSequence.SelectedValue.ToString();
				string writeSequence = m_printer.GetWriteSequence();
				
				if (!string.IsNullOrEmpty(writeSequence))
				{
					// The highlight starts at the printed length of the items before the selected
					// one. With sequence "ab" and index 1, it starts at the length of the print
					// string for "a" and spans the length of the string for "b".
					writeSequence = writeSequence.Substring(0, iselectedindex);
					iselectedindex = m_printer.GetPrintString(writeSequence).Length;
					m_textboxPrinterString.Select(iselectedindex, m_printer.GetPrintString(m_printer.GetWriteSequenceChar(value)).Length);
				}
			}
		}

		private void UpdatePrinterDateOptions()
		{
			ArrayList possibleValues = m_driverdroplistPrinterDateFormat.DataSource as ArrayList;

			if (possibleValues == null)
				return;

			ArrayList currentValues = new ArrayList();

			foreach (ValueItem element in possibleValues) 
			{
				if (m_printer.CanUseDateFormat(element.Value)) 
				{
					currentValues.Add(element);
				}
			}

			if (currentValues.Count == 0) 
			{
				m_comboboxPrinterDateFormat.DataSource = null;
				m_comboboxPrinterDateFormat.Items.Clear();
			}
			else
			{
				m_comboboxPrinterDateFormat.DataSource = currentValues;
				m_comboboxPrinterDateFormat.DisplayMember = "Text";
				m_comboboxPrinterDateFormat.ValueMember = "Value";
				if (m_driverdroplistPrinterDateFormat.SelectedValue != null) 
				{
					m_comboboxPrinterDateFormat.SelectedValue = m_driverdroplistPrinterDateFormat.SelectedValue;
				}
			}

			// The box is enabled only when there is a real choice, so it is disabled with a single
			// usable format or none.
			m_comboboxPrinterDateFormat.Enabled = (currentValues.Count > 1);

			possibleValues = m_driverdroplistPrinterDateDelimiter.DataSource as ArrayList;
			currentValues = new ArrayList();

			foreach (ValueItem element in possibleValues) 
			{
				if (m_printer.CanUseDateDelimiter(element.Value)) 
				{
					currentValues.Add(element);
				}
			}

			if (currentValues.Count == 0) 
			{
				m_comboboxPrinterDateDelimiter.DataSource = null;
				m_comboboxPrinterDateDelimiter.Items.Clear();
			}
			else
			{
				m_comboboxPrinterDateDelimiter.DataSource = currentValues;
				m_comboboxPrinterDateDelimiter.DisplayMember = "Text";
				m_comboboxPrinterDateDelimiter.ValueMember = "Value";
				if (m_driverdroplistPrinterDateDelimiter.SelectedValue != null) 
				{
					m_comboboxPrinterDateDelimiter.SelectedValue = m_driverdroplistPrinterDateDelimiter.SelectedValue;
				}
			}

			// Same rule as for the format: it is enabled only with more than one usable delimiter.
			m_comboboxPrinterDateDelimiter.Enabled = (currentValues.Count > 1);
		}

		private void m_comboboxPrinterFontStyle_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			UpdatePrinterFontFromUser();
		}

		private void m_comboboxPrinterFontOrientation_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			UpdatePrinterFontFromUser();
		}

		private void m_drivercheckboxPrinterIALevelAll_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{			
			// With "all levels" checked, the single level chosen in the combo box does not apply,
			// so it is disabled.
			m_comboboxPrinterIALevel.Enabled = !m_drivercheckboxPrinterIALevelAll.Checked;
			
			if (SkipSendToDriver)
				return;
		
			if (m_drivercheckboxPrinterIALevelAll.Checked) 
			{
                SetValue("printerimageaddresslevel", "alllevels");
			}
			else
			{
				// restore scanner setting			
				SetValue("printerimageaddresslevel", m_comboboxPrinterIALevel.SelectedValue.ToString());
			}	
		}

		private void m_comboboxPrinterIALevel_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver)
				return;

			SetValue("printerimageaddresslevel", m_comboboxPrinterIALevel.SelectedValue.ToString());
		}

		private void m_listboxPrinterWriteSequence_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{			
			UpdatePrinterWriteSequenceModifyOptions();
			UpdatePrinterString();	
			
			//---Move Up/Down Buttons---
			int index = m_listboxPrinterWriteSequence.SelectedIndex;
			// Move Down needs a selection that is not the last item. Move Up needs one that is not
			// the first.
			m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Enabled = (index < m_listboxPrinterWriteSequence.Items.Count - 1 && index != -1);
			m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Enabled = (index > 0);
			
			//---Hide/Show the settings panels--
			if (m_listboxPrinterWriteSequence.SelectedValue == null)
			{
				ShowPrinterWriteSequenceSetting(null);
				return;
			}

			string value = m_listboxPrinterWriteSequence.SelectedValue.ToString();
			switch (value)
			{
                case "space":
						ShowPrinterWriteSequenceSetting(null);
						break;
                case "index":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterIndex);
						break;
                case "time":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterTime);
						break;
                case "date":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterDate);
						break;
                case "message1":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage1);
						break;
                case "message2":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage2);
						break;
                case "message3":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage3);
						break;
                case "message4":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage4);
						break;
                case "message5":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage5);
						break;
                case "message6":
						ShowPrinterWriteSequenceSetting(m_drivergroupboxPrinterWriteSequenceMessage6);
						break;
					default:
						ShowPrinterWriteSequenceSetting(null);
						break;	
			}
		}

		/// <summary>
		/// Shows at most one settings panel. Passing null, or a box that is not listed, hides them
		/// all.
		/// </summary>
		private void ShowPrinterWriteSequenceSetting(GroupBox a_groupbox)
		{
			//---Show the right groupbox panel---
			m_drivergroupboxPrinterDate.Visible = (a_groupbox == m_drivergroupboxPrinterDate);
			m_drivergroupboxPrinterIndex.Visible = (a_groupbox == m_drivergroupboxPrinterIndex);
			m_drivergroupboxPrinterTime.Visible = (a_groupbox == m_drivergroupboxPrinterTime);
			m_drivergroupboxPrinterWriteSequenceMessage1.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage1);
			m_drivergroupboxPrinterWriteSequenceMessage2.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage2);
			m_drivergroupboxPrinterWriteSequenceMessage3.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage3);
			m_drivergroupboxPrinterWriteSequenceMessage4.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage4);
			m_drivergroupboxPrinterWriteSequenceMessage5.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage5);
			m_drivergroupboxPrinterWriteSequenceMessage6.Visible = (a_groupbox == m_drivergroupboxPrinterWriteSequenceMessage6);
		}

		
		private void m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd_DropDownItemClicked(object a_objectSender, System.Windows.Forms.ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			// Skips sending while the window is being filled from driver values, so loading does
			// not echo changes back.
			if (this.SkipSendToDriver)				return;			// See GetWindowValues to see when this is set

			//add the requested item
			m_printer.AppendWriteSequenceString(a_toolstripitemclickedeventargs.ClickedItem.Name);

			//this lets the print sequence know to go to the "bottom" of the list.
			this.m_blAddingWriteSequence = true;

			// Update the scanner settings with our change
			SetValue("printerwritesequencestring", m_printer.WriteSequenceString);
		}

		private void m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify_DropDownItemClicked(object a_objectSender, System.Windows.Forms.ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			if (this.SkipSendToDriver)				return;			// See GetWindowValues to see when this is set
			
			// Get the selected Write Sequence
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;

			// Change the Write Sequence
			m_printer.ModifyWriteSequenceString(iselectedindex, a_toolstripitemclickedeventargs.ClickedItem.Name);
			
			// Update the scanner settings with our change
			SetValue("printerwritesequencestring", m_printer.WriteSequenceString);
		}

		private void m_drivertoolstripbuttonPrinterWriteSequenceDelete_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Get the selected Write Sequence
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;
			
			// Remove the Write Sequence
			m_printer.RemoveWriteSequenceString(iselectedindex);
			
			// Update the scanner settings with our change
			SetValue("printerwritesequencestring", m_printer.WriteSequenceString);
		}

		private void m_drivertoolstripbuttonPrinterWriteSequenceMoveUp_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Get the selected Write Sequence
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;

			// Swap the values in the Write Sequence
			m_printer.SwapWriteSequenceString(iselectedindex, iselectedindex - 1);
			// The selection follows the moved item so it stays highlighted at its new position.
			m_listboxPrinterWriteSequence.SelectedIndex = iselectedindex - 1;
			
			// Update the scanner settings with our change
			SetValue("printerwritesequencestring", m_printer.WriteSequenceString);
		}

		private void m_drivertoolstripbuttonPrinterWriteSequenceMoveDown_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Get the selected Write Sequence
			int iselectedindex = m_listboxPrinterWriteSequence.SelectedIndex;

			// Swap the values in the Write Sequence
			m_printer.SwapWriteSequenceString(iselectedindex, iselectedindex + 1);
			// The selection follows the moved item down.
			m_listboxPrinterWriteSequence.SelectedIndex = (iselectedindex + 1);
			
			// Update the scanner settings with our change
			SetValue("printerwritesequencestring", m_printer.WriteSequenceString);
		}

		private void m_drivercheckboxPrinterTime_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			m_datetimepickerPrinterTime.Enabled = m_drivercheckboxPrinterTime.Checked;
			SendPrinterTime();
		}

		private void m_datetimepickerPrinterTime_ValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SendPrinterTime();
		}

		private void SendPrinterTime()
		{
			string time = "";

			if (SkipSendToDriver)
				return;
				
			if (m_drivercheckboxPrinterTime.Checked)
			{				
				DateTime thedate = m_datetimepickerPrinterTime.Value;
				// Sent as two-digit hours and minutes, so 9 h 5 m becomes "09:05". When unchecked,
				// an empty string is sent.
				time = string.Format("{1}{0}{2}", ":", thedate.Hour.ToString("D2"), thedate.Minute.ToString("D2"));
			}
				
			SetValue("printertime", time);			
		}

		private void m_drivercheckboxPrinterDate_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			m_datetimepickerPrinterDate.Enabled = m_drivercheckboxPrinterDate.Checked;
			SendPrinterDate();
		}

		private void m_datetimepickerPrinterDate_ValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SendPrinterDate();
		}

		private void SendPrinterDate()
		{
			string strdate = "";

			if (SkipSendToDriver)
				return;
			
			if (m_drivercheckboxPrinterDate.Checked)
			{							
				DateTime valuedate = m_datetimepickerPrinterDate.Value;
				// Sent year first with slashes and a two-digit month and day, so month 3, day 7
				// becomes "yyyy/03/07". When unchecked, an empty string is sent.
				strdate = string.Format("{3}{0}{1}{0}{2}", "/", valuedate.Month.ToString("D2"), valuedate.Day.ToString("D2"), valuedate.Year.ToString());
			}

			SetValue("printerdate", strdate);
		}

		private void m_comboboxPrinterDateFormat_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver)
				return;

			SetValue("printerdateformat", m_comboboxPrinterDateFormat.SelectedValue.ToString());
		}

		private void m_comboboxPrinterDateDelimiter_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver)
				return;

			SetValue("printerdatedelimiter", m_comboboxPrinterDateDelimiter.SelectedValue.ToString());
			
		}

		private void m_textboxMultifeedSound_TextChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (SkipSendToDriver)
				return;

			SetValue("multifeedsound", m_textboxMultifeedSound.Text);
		}

		private void m_checkboxAlarmVolumeOn_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			m_comboboxAlarmVolume.Enabled = m_checkboxAlarmVolumeOn.Checked;
			SetAlarmVolume(m_checkboxAlarmVolumeOn.Checked);
		}

		private void m_comboboxAlarmVolume_SelectionChanged(object a_objectSender, EventArgs a_eventargs)
		{
			SetAlarmVolume(m_checkboxAlarmVolumeOn.Checked);
		}

		private void SetAlarmVolume(bool a_blAlarmOn)
		{
			if (SkipSendToDriver)
				return;

			if (!a_blAlarmOn)
			{
				// Turning the alarm off sends volume 0. The levels low, medium and high send 1, 2
				// and 3.
				m_drivernumericupdownAlarmVolume.Value = 0;
			}
			else
			{
				switch (m_comboboxAlarmVolume.SelectedValue.ToString())
				{
					case "enum_alarmvolume_low":
					m_drivernumericupdownAlarmVolume.Value = 1;
					break;

					case "enum_alarmvolume_medium":
					m_drivernumericupdownAlarmVolume.Value = 2;
					break;

					case "enum_alarmvolume_high":
					m_drivernumericupdownAlarmVolume.Value = 3;
					break;
					
					default:
					// An unknown choice leaves the previous numeric value in place, and that value
					// is still sent below.
					Log.WriteDebugMessage("Unrecognized Alarm Volume Value");
					break;
				}

			}
			SetValue(m_drivernumericupdownAlarmVolume.SettingName, m_drivernumericupdownAlarmVolume.Value.ToString());
		}

		// sets the combobox selection for the Alarm Volume based on the Values in the text file.
		private void SetAlarmVolumeCombobox(int a_iAlarmVolume)
		{
			// This is the reverse of SetAlarmVolume: 1 to 3 select low to high. Any other value,
			// including 0, leaves the combo box unchanged.
			switch (a_iAlarmVolume)
			{
			    case 1:
				    m_comboboxAlarmVolume.SelectedValue = "enum_alarmvolume_low";
				    break;

			    case 2:
				    m_comboboxAlarmVolume.SelectedValue = "enum_alarmvolume_medium";
				    break;

			    case 3:
				    m_comboboxAlarmVolume.SelectedValue = "enum_alarmvolume_high";
				    break;
			
			    default:
				    Log.WriteDebugMessage(string.Format("Unrecognized Alarm Volume Setting {0}", a_iAlarmVolume));
				    break;
			}
		}

		private void MainFormPanelMain()
		{			
			m_groupboxHiddenMain.Visible = false;
			
			//load the local settings
			RegisteredLabels.Add("profiles_deleteconfirm");
			RegisteredLabels.Add("profilesdelete_title");
			RegisteredLabels.Add("inputdocumentfrontsidefacedown");
			RegisteredLabels.Add("inputdocumentfrontsidefaceup");
			RegisteredLabels.Add("profiles_modified");
			RegisteredLabels.Add("profiles_my");
			RegisteredLabels.Add("profilesmodify_save");
			RegisteredLabels.Add("profilesmodify_savenew");
			RegisteredLabels.Add("profilesmodifyselectionchanged_save");
			RegisteredLabels.Add("profilesmodifyselectionchanged_savenew");

			//cache the font names
			Font font = m_treeviewProfiles.Font;
			// Italic and regular copies of the tree font are made once, so profile nodes can
			// switch style without building new fonts.
			if (font != null)
			{
                //  only italicize modified profiles
				m_fontItalic = new Font(font, FontStyle.Italic);	
				m_fontRegular = new Font(font, FontStyle.Regular);
			}
			
			//  get the user directory from the environment for the unknown profile
			String GARTEDOR_USERDIRECTORY = System.Environment.GetEnvironmentVariable("GARTEDOR_USERDIRECTORY");
            GARTEDOR_USERDIRECTORY = OsFile.PathAppend(GARTEDOR_USERDIRECTORY, "profiles");
            GARTEDOR_USERDIRECTORY = OsFile.PathAppend(GARTEDOR_USERDIRECTORY, "unknown.xml");
			m_profilesettingsUnknown = new ProfileSettings(GARTEDOR_USERDIRECTORY);
			
			//  create the ArrayList of ProfileSettings and the temporary Profile		
			m_arraylistProfileSettings = new ArrayList();
			// Both start empty and are filled later as profiles are loaded.
			m_profileLastKnown = new Profile();
        }
	}
}
