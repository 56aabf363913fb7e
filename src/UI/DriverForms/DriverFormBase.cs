using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// This class is the base of every driver form. It owns the connection to the driver
	/// (shared by all forms of the process), builds and sends the requests, maps the driver
	/// controls of the form by their setting, label and tool tip names, applies what the driver
	/// reports to them, and passes each report on to the child forms.
	/// </summary>
	public class DriverFormBase : Form
	{
		#region constructor

		/// <summary>
		/// Builds a form with empty registrations and no child forms.
		/// </summary>
		public DriverFormBase()
		{
			m_arraylistRegisteredLabels = new ArrayList();
			m_arraylistRegisteredSettings = new ArrayList();
			m_arraylistChildForms = new ArrayList();
			m_hashtableSettingControls = new Hashtable();
			m_hashtableLabelControls = new Hashtable();
			m_hashtableToolTipControls = new Hashtable();
			m_hashtableValues = new Hashtable();
		}
		#endregion constructor

		#region public methods

		/// <summary>
		/// The window a message box should belong to: the driver form taking the driver's dialogs
		/// if it is showing, else the main driver form if it is showing, else none.
		/// </summary>
		public static IWin32Window MessageBoxParent()
		{
			if ((ms_driverformCurrent != null) && ms_driverformCurrent.Visible)
			{
				return ms_driverformCurrent;
			}
			if ((ms_driverformMain != null) && ms_driverformMain.Visible)
			{
				return ms_driverformMain;
			}
			return null;
		}

		/// <summary>
		/// Shows this form as a child of a_formParent. Until it is hidden again, dialog and
		/// message commands from the driver go to this form, and dialog and message clears to
		/// the parent.
		/// </summary>
		/// <param name="a_formParent">the form that owns this one</param>
		public void ShowForm(Form a_formParent)
		{
			if (!m_blShownAsChild)
			{
				m_driverformCurrentBefore = ms_driverformCurrent;
				m_driverformParentBefore = ms_driverformParent;
				m_blShownAsChild = true;
			}
			ms_driverformCurrent = this;
			if (a_formParent is DriverFormBase)
			{
				ms_driverformParent = (DriverFormBase)a_formParent;
			}

			if ((a_formParent != null) && (Owner != a_formParent))
			{
				Owner = a_formParent;
			}
			if (a_formParent != null)
			{
				// Centred on the parent; Show does not do that by itself.
				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					a_formParent.Left + ((a_formParent.Width - Width) / 2),
					a_formParent.Top + ((a_formParent.Height - Height) / 2));
			}
			Show();
			Activate();
		}

		/// <summary>
		/// The driver asks for a dialog. The forms override this for the dialogs they show; the
		/// base only logs the ones nobody shows.
		/// </summary>
		/// <param name="a_dialogshowargs">the dialog</param>
		public virtual void DialogShow(DialogShowArgs a_dialogshowargs)
		{
			Log.WriteMessage("Dialog not shown by " + Name + ": " + a_dialogshowargs.DialogType);
		}

		/// <summary>
		/// The driver updates a dialog. The forms that show dialogs override this; the base
		/// only logs it.
		/// </summary>
		/// <param name="a_dialogupdateargs">the update</param>
		public virtual void DialogUpdate(DialogUpdateArgs a_dialogupdateargs)
		{
			Log.WriteMessage("Dialog not updated by " + Name + ": " + a_dialogupdateargs.DialogType);
		}

		/// <summary>
		/// The driver clears a dialog. The forms that show dialogs override this; the base only
		/// logs it.
		/// </summary>
		/// <param name="a_dialogclearargs">the dialog</param>
		public virtual void DialogClear(DialogClearArgs a_dialogclearargs)
		{
			Log.WriteMessage("Dialog not cleared by " + Name + ": " + a_dialogclearargs.DialogType);
		}

		/// <summary>
		/// The driver shows a message: its text, with its buttons (none given: OK), in a MessageBox
		/// captioned with this form's text. A message type named like a MessageBoxIcon (error,
		/// warning, information, question) picks the icon. The box is modal; the button the user
		/// picks goes back as dialogcleared, with the message type as dialogtype and the button
		/// in lower case (ok, cancel, yes, no, retry, abort, ignore), unless the driver cleared
		/// the message first.
		/// </summary>
		/// <param name="a_messageshowargs">the message</param>
		public void MessageShow(MessageShowArgs a_messageshowargs)
		{
			MessageBoxButtons messageboxbuttons = MessageBoxButtons.OK;
			if (!string.IsNullOrEmpty(a_messageshowargs.Buttons))
			{
				messageboxbuttons = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), a_messageshowargs.Buttons, true);
			}
			MessageBoxIcon messageboxicon;
			Enum.TryParse(a_messageshowargs.MessageType, true, out messageboxicon);
			string strMessageType = a_messageshowargs.MessageType;
			ms_strMessageType = strMessageType;
			DialogResult dialogresult = MessageBox.Show(a_messageshowargs.Text, Text, messageboxbuttons, messageboxicon);
			if (ms_strMessageType == strMessageType)
			{
				ms_strMessageType = null;
				DialogCleared(strMessageType, dialogresult.ToString().ToLowerInvariant());
			}
		}

		/// <summary>
		/// The driver takes back the message of this type that MessageShow shows: the box is
		/// closed and no answer is sent.
		/// </summary>
		/// <param name="a_messageclearargs">the message</param>
		public void MessageClear(MessageClearArgs a_messageclearargs)
		{
			if (a_messageclearargs.MessageType != ms_strMessageType)
			{
				Log.WriteDebugMessage("No message shown to clear: " + a_messageclearargs.MessageType);
				return;
			}
			ms_strMessageType = null;
			// The MessageBoxForm opened last is taken. Any result but Cancel ends it, since
			// MessageBoxForm refuses Cancel when it has no close box.
			Form formMessage = null;
			foreach (Form form in Application.OpenForms)
			{
				if (form is MessageBoxForm)
				{
					formMessage = form;
				}
			}
			if (formMessage != null)
			{
				formMessage.DialogResult = DialogResult.Ignore;
			}
		}
		#endregion public methods

		#region protected methods

		#region connection

		/// <summary>
		/// Opens the connections to the driver at the address and port of OsCfg. TaskIn needs
		/// this form to be an ITaskExecutor.
		/// </summary>
		/// <param name="a_driverconnection">the connections to open</param>
		/// <returns>true when all of them are open</returns>
		protected bool ConnectToDriver(DriverConnection a_driverconnection)
		{
			string strAddress = OsCfg.GetTaskAddress();
			string strPort = OsCfg.GetTaskPort();

			if ((a_driverconnection & DriverConnection.TaskOut) != 0)
			{
				ms_taskoutdispatcher = new TaskOutDispatcher();
				if (!ms_taskoutdispatcher.Start(strAddress, strPort))
				{
					DisconnectFromDriver();
					return false;
				}
			}

			// Data-in is open before task-in starts, so the first reportimage or reportlog finds
			// its bytes.
			if ((a_driverconnection & DriverConnection.DataIn) != 0)
			{
				ms_ossocketDataIn = OpenSocket(strAddress, strPort, "datain");
				if (ms_ossocketDataIn == null)
				{
					DisconnectFromDriver();
					return false;
				}
			}

			if ((a_driverconnection & DriverConnection.TaskIn) != 0)
			{
				ITaskExecutor itaskexecutor = this as ITaskExecutor;
				OsSocket ossocket = (itaskexecutor == null) ? null : OpenSocket(strAddress, strPort, "taskin");
				if (ossocket == null)
				{
					Log.WriteMessage("No task-in connection for " + Name);
					DisconnectFromDriver();
					return false;
				}
				ms_taskindispatcher = new TaskInDispatcher();
				ms_taskindispatcher.Start(ossocket, itaskexecutor);
			}

			ms_blConnectedToDriver = true;
			return true;
		}

		/// <summary>
		/// Closes every connection to the driver.
		/// </summary>
		protected void DisconnectFromDriver()
		{
			ms_blConnectedToDriver = false;
			if (ms_taskoutdispatcher != null)
			{
				ms_taskoutdispatcher.Stop();
				ms_taskoutdispatcher = null;
			}
			if (ms_taskindispatcher != null)
			{
				ms_taskindispatcher.Stop();
				ms_taskindispatcher = null;
			}
			if (ms_ossocketDataIn != null)
			{
				ms_ossocketDataIn.Close();
				ms_ossocketDataIn = null;
			}
		}

		/// <summary>
		/// Reads the image a reportimage announces from the data-in connection.
		/// </summary>
		/// <param name="a_reportimageargs">the reportimage arguments</param>
		/// <returns>the image, or null when the driver sends none</returns>
		protected Image GetImageFromDriver(ReportImageArgs a_reportimageargs)
		{
			long lTotalBytes = a_reportimageargs.TotalBytes;
			if (lTotalBytes <= 0)
			{
				return null;
			}
			// The image is copied, so that it does not depend on the stream it came from.
			using (MemoryStream memorystream = new MemoryStream(ReadFromDriver(lTotalBytes)))
			{
				using (Image image = Image.FromStream(memorystream))
				{
					return new Bitmap(image);
				}
			}
		}

		/// <summary>
		/// Reads UTF-8 text from the data-in connection.
		/// </summary>
		/// <param name="a_lTotalBytes">how many bytes the text takes</param>
		protected string GetTextFromDriver(long a_lTotalBytes)
		{
			return Encoding.UTF8.GetString(ReadFromDriver(a_lTotalBytes));
		}
		#endregion connection

		#region requests

		/// <summary>
		/// Asks what the scanner supports (querysupport).
		/// </summary>
		protected long QuerySupport()
		{
			return SendCommand("querysupport", null);
		}

		/// <summary>
		/// Asks for the values of some settings (getvalues, an id argument each).
		/// </summary>
		/// <param name="a_arraylistIds">the setting ids</param>
		protected long GetValues(ArrayList a_arraylistIds)
		{
			return SendCommand("getvalues", IdArguments(a_arraylistIds));
		}

		/// <summary>
		/// Asks for the texts of some labels (getlabels, an id argument each).
		/// </summary>
		/// <param name="a_arraylistIds">the label ids</param>
		protected long GetLabels(ArrayList a_arraylistIds)
		{
			return SendCommand("getlabels", IdArguments(a_arraylistIds));
		}

		/// <summary>
		/// Asks for the versions of the driver and the scanner (getallversions).
		/// </summary>
		protected long GetAllVersions()
		{
			return SendCommand("getallversions", null);
		}

		/// <summary>
		/// Tells the driver which settings the forms show (register, an id argument each).
		/// </summary>
		/// <param name="a_arraylistIds">the setting ids</param>
		protected long Register(ArrayList a_arraylistIds)
		{
			return SendCommand("register", IdArguments(a_arraylistIds));
		}

		/// <summary>
		/// Asks for everything about the registered settings (getregistered).
		/// </summary>
		protected long GetRegistered()
		{
			return SendCommand("getregistered", null);
		}

		/// <summary>
		/// Asks for the values of the registered settings (getregisteredvalues).
		/// </summary>
		protected long GetRegisteredValues()
		{
			return SendCommand("getregisteredvalues", null);
		}

		/// <summary>
		/// Tells the driver the UI is ready (uiready).
		/// </summary>
		protected long UIReady()
		{
			return SendCommand("uiready", null);
		}

		/// <summary>
		/// Tells the driver the UI is showing (uivisible).
		/// </summary>
		protected long UIVisible()
		{
			return SendCommand("uivisible", null);
		}

		/// <summary>
		/// Tells the driver the version of the UI (reportversionuser: version).
		/// </summary>
		/// <param name="a_strVersion">the version</param>
		protected long ReportVersionUser(string a_strVersion)
		{
			return SendCommand("reportversionuser", Arguments("version", a_strVersion));
		}

		/// <summary>
		/// Changes a setting (setvalue: id, value). Between UpdateSuspend and UpdateResume the
		/// change joins the task they gather.
		/// </summary>
		/// <param name="a_strId">the setting id</param>
		/// <param name="a_strValue">the new value</param>
		/// <returns>the id of the task that carries the change</returns>
		protected long SetValue(string a_strId, string a_strValue)
		{
			Command command = new Command("setvalue", Arguments("id", a_strId, "value", a_strValue));
			if (ms_taskUpdate != null)
			{
				ms_taskUpdate.Commands.Add(command);
				return ms_taskUpdate.Id;
			}
			return SendTask(command);
		}

		/// <summary>
		/// Starts gathering the changes of SetValue into one task, which begins with an
		/// updatesuspend command. Calls may nest.
		/// </summary>
		protected void UpdateSuspend()
		{
			if (ms_iUpdateSuspendCount == 0)
			{
				ms_taskUpdate = new Task(ms_lNextTaskId++, 0);
				ms_taskUpdate.Commands.Add(new Command("updatesuspend", null));
			}
			ms_iUpdateSuspendCount++;
		}

		/// <summary>
		/// Ends what UpdateSuspend began: the outermost call adds an updateresume command and
		/// sends the gathered task.
		/// </summary>
		/// <returns>the id of the gathered task</returns>
		protected long UpdateResume()
		{
			if (ms_taskUpdate == null)
			{
				return SendCommand("updateresume", null);
			}
			long lTaskId = ms_taskUpdate.Id;
			ms_iUpdateSuspendCount--;
			if (ms_iUpdateSuspendCount <= 0)
			{
				Task task = ms_taskUpdate;
				ms_taskUpdate = null;
				ms_iUpdateSuspendCount = 0;
				task.Commands.Add(new Command("updateresume", null));
				Send(task);
			}
			return lTaskId;
		}

		/// <summary>
		/// A driver control changed: the change goes to the driver, unless it comes from a
		/// driver report being applied.
		/// </summary>
		/// <param name="a_objectSender">the control</param>
		/// <param name="a_settingchangedeventargs">the setting and its new value</param>
		protected void SettingChanged(object a_objectSender, SettingChangedEventArgs a_settingchangedeventargs)
		{
			if (UpdatingFromDriver)
			{
				return;
			}
			SetValue(a_settingchangedeventargs.SettingName, a_settingchangedeventargs.NewValue);
		}

		/// <summary>
		/// Asks for a preview (requestpreview: scan = true or false, ecdo).
		/// </summary>
		/// <param name="a_blScan">true to scan a new preview, false to redo the last one</param>
		/// <param name="a_strEcdo">the dropout colour applied to it</param>
		protected long RequestPreview(bool a_blScan, string a_strEcdo)
		{
			return SendCommand("requestpreview", Arguments("scan", a_blScan ? "true" : "false", "ecdo", a_strEcdo));
		}

		/// <summary>
		/// Asks for a scan (requestscan).
		/// </summary>
		protected long RequestScan()
		{
			return SendCommand("requestscan", null);
		}

		/// <summary>
		/// Stops the scan in progress (requestscancancel).
		/// </summary>
		protected long RequestScanCancel()
		{
			return SendCommand("requestscancancel", null);
		}

		/// <summary>
		/// Accepts the settings (requestok).
		/// </summary>
		protected long RequestOK()
		{
			return SendCommand("requestok", null);
		}

		/// <summary>
		/// Drops the changes (requestcancel).
		/// </summary>
		protected long RequestCancel()
		{
			return SendCommand("requestcancel", null);
		}

		/// <summary>
		/// Tells the driver the user closed its dialog (dialogcleared: dialogtype, button).
		/// </summary>
		/// <param name="a_strDialogType">the dialog</param>
		/// <param name="a_strButton">the button pressed</param>
		protected long DialogCleared(string a_strDialogType, string a_strButton)
		{
			DialogClearedArgs dialogclearedargs = new DialogClearedArgs();
			dialogclearedargs.DialogType = a_strDialogType;
			dialogclearedargs.Button = a_strButton;
			return SendCommand("dialogcleared", dialogclearedargs.ToArgs());
		}

		/// <summary>
		/// Starts the calibration chosen with the calibrationtype setting (calibratebegin).
		/// </summary>
		protected long CalibrateBegin()
		{
			return SendCommand("calibratebegin", null);
		}

		/// <summary>
		/// Ends the calibration (calibrateend).
		/// </summary>
		protected long CalibrateEnd()
		{
			return SendCommand("calibrateend", null);
		}

		/// <summary>
		/// Starts a diagnostic session (diagnosticbegin).
		/// </summary>
		protected long DiagnosticBegin()
		{
			return SendCommand("diagnosticbegin", null);
		}

		/// <summary>
		/// Runs a diagnostic (diagnosticrun: id, value).
		/// </summary>
		/// <param name="a_strId">the diagnostic</param>
		/// <param name="a_strValue">its value</param>
		protected long DiagnosticRun(string a_strId, string a_strValue)
		{
			return SendCommand("diagnosticrun", Arguments("id", a_strId, "value", a_strValue));
		}

		/// <summary>
		/// Ends the diagnostic session (diagnosticend).
		/// </summary>
		protected long DiagnosticEnd()
		{
			return SendCommand("diagnosticend", null);
		}

		/// <summary>
		/// Starts a firmware download (downloadbegin: filename).
		/// </summary>
		/// <param name="a_strFilename">the firmware file</param>
		protected long DownloadBegin(string a_strFilename)
		{
			return SendCommand("downloadbegin", Arguments("filename", a_strFilename));
		}

		/// <summary>
		/// Runs the firmware download (downloadrun).
		/// </summary>
		protected long DownloadRun()
		{
			return SendCommand("downloadrun", null);
		}

		/// <summary>
		/// Ends the firmware download (downloadend).
		/// </summary>
		protected long DownloadEnd()
		{
			return SendCommand("downloadend", null);
		}

		/// <summary>
		/// Resets the scanner (resetscanner).
		/// </summary>
		protected long ResetScanner()
		{
			return SendCommand("resetscanner", null);
		}

		/// <summary>
		/// Clears the scanner's flash (clearflash).
		/// </summary>
		protected long ClearFlash()
		{
			return SendCommand("clearflash", null);
		}

		/// <summary>
		/// Clears a log (clearlog: logtype).
		/// </summary>
		/// <param name="a_strLogType">the log</param>
		protected long ClearLog(string a_strLogType)
		{
			return SendCommand("clearlog", Arguments("logtype", a_strLogType));
		}

		/// <summary>
		/// Asks where the logs are (getlogdirectory).
		/// </summary>
		protected long GetLogDirectory()
		{
			return SendCommand("getlogdirectory", null);
		}

		/// <summary>
		/// Sets the driver's debugging (setdebug: level, filter).
		/// </summary>
		/// <param name="a_strLevel">the debug level</param>
		/// <param name="a_strFilter">the debug filter</param>
		protected long SetDebug(string a_strLevel, string a_strFilter)
		{
			DebugArgs debugargs = new DebugArgs();
			debugargs.DebugLevel = a_strLevel;
			debugargs.DebugFilter = a_strFilter;
			return SendCommand("setdebug", debugargs.ToArgs());
		}

		/// <summary>
		/// Asks for the simulation settings (querysimulation).
		/// </summary>
		protected long QuerySimulation()
		{
			return SendCommand("querysimulation", null);
		}

		/// <summary>
		/// Sets the simulation (setsimulation: id and value for each ValueItem).
		/// </summary>
		/// <param name="a_arraylistValueItems">the simulation settings</param>
		protected long SetSimulation(ArrayList a_arraylistValueItems)
		{
			ArrayList arraylistArguments = new ArrayList();
			foreach (ValueItem valueitem in a_arraylistValueItems)
			{
				arraylistArguments.Add(new Argument("id", valueitem.ID));
				arraylistArguments.Add(new Argument("value", valueitem.Value));
			}
			return SendCommand("setsimulation", arraylistArguments);
		}

		/// <summary>
		/// Learns the auto colour settings (autocolorlearn).
		/// </summary>
		protected long AutoColorLearn()
		{
			return SendCommand("autocolorlearn", null);
		}

		/// <summary>
		/// Saves the current settings as a profile (profilesave: text).
		/// </summary>
		/// <param name="a_strText">the profile name</param>
		protected long ProfileSave(string a_strText)
		{
			return SendCommand("profilesave", Arguments("text", a_strText));
		}

		/// <summary>
		/// Renames the current profile (profilerename: text).
		/// </summary>
		/// <param name="a_strText">the new name</param>
		protected long ProfileRename(string a_strText)
		{
			return SendCommand("profilerename", Arguments("text", a_strText));
		}

		/// <summary>
		/// Deletes a profile (profiledelete: text, select).
		/// </summary>
		/// <param name="a_strText">the profile</param>
		/// <param name="a_strSelect">the profile to select afterwards</param>
		protected long ProfileDelete(string a_strText, string a_strSelect)
		{
			return SendCommand("profiledelete", Arguments("text", a_strText, "select", a_strSelect));
		}

		/// <summary>
		/// Asks for the dropout colours (getecdo: language, ecdotype).
		/// </summary>
		/// <param name="a_strEcdoType">the kind of colours</param>
		protected long GetEcdo(string a_strEcdoType)
		{
			return SendCommand("getecdo", EcdoArguments(a_strEcdoType));
		}

		/// <summary>
		/// Asks for the custom dropout colours (getecdocustom: language, ecdotype).
		/// </summary>
		/// <param name="a_strEcdoType">the kind of colours, or null for all</param>
		protected long GetEcdoCustom(string a_strEcdoType)
		{
			return SendCommand("getecdocustom", EcdoArguments(a_strEcdoType));
		}

		/// <summary>
		/// Starts editing custom dropout colours (ecdocustombegin).
		/// </summary>
		protected long EcdoCustomBegin()
		{
			return SendCommand("ecdocustombegin", null);
		}

		/// <summary>
		/// Ends editing custom dropout colours (ecdocustomend).
		/// </summary>
		protected long EcdoCustomEnd()
		{
			return SendCommand("ecdocustomend", null);
		}

		/// <summary>
		/// Makes a new custom dropout colour (ecdocustomnew: ecdotype).
		/// </summary>
		/// <param name="a_strEcdoType">single or multiple</param>
		protected long EcdoCustomNew(string a_strEcdoType)
		{
			return SendCommand("ecdocustomnew", Arguments("ecdotype", a_strEcdoType));
		}

		/// <summary>
		/// Saves a custom dropout colour (ecdocustomsave: ecdo, text).
		/// </summary>
		/// <param name="a_strEcdo">the colour</param>
		/// <param name="a_strText">its name</param>
		protected long EcdoCustomSave(string a_strEcdo, string a_strText)
		{
			return SendCommand("ecdocustomsave", Arguments("ecdo", a_strEcdo, "text", a_strText));
		}

		/// <summary>
		/// Renames a custom dropout colour (ecdocustomrename: ecdo, text).
		/// </summary>
		/// <param name="a_strEcdo">the colour</param>
		/// <param name="a_strText">its new name</param>
		protected long EcdoCustomRename(string a_strEcdo, string a_strText)
		{
			return SendCommand("ecdocustomrename", Arguments("ecdo", a_strEcdo, "text", a_strText));
		}

		/// <summary>
		/// Deletes a custom dropout colour (ecdocustomdelete: ecdo).
		/// </summary>
		/// <param name="a_strEcdo">the colour</param>
		protected long EcdoCustomDelete(string a_strEcdo)
		{
			return SendCommand("ecdocustomdelete", Arguments("ecdo", a_strEcdo));
		}

		/// <summary>
		/// Puts back a custom dropout colour as it was saved (ecdocustomreset: ecdo).
		/// </summary>
		/// <param name="a_strEcdo">the colour, or (none) for all</param>
		protected long EcdoCustomReset(string a_strEcdo)
		{
			return SendCommand("ecdocustomreset", Arguments("ecdo", a_strEcdo));
		}

		/// <summary>
		/// Sends the settings of a single custom dropout colour (ecdocustomsettingssingle: ecdo,
		/// text, containsbackground, then imageoffsetx, imageoffsety, imagewidth, imageheight
		/// for each outline).
		/// </summary>
		/// <param name="a_ecdocustomsingle">the colour</param>
		protected long EcdoCustomSettingsSingle(EcdoCustomSingle a_ecdocustomsingle)
		{
			ArrayList arraylistArguments = Arguments("ecdo", a_ecdocustomsingle.Ecdo, "text", a_ecdocustomsingle.Text);
			// On the wire containsbackground is the inverse of ContainsBackground (the "none of the
			// outlines contain background" box), as ReportEcdoCustomSingleArgs reads it back.
			arraylistArguments.Add(new Argument("containsbackground", a_ecdocustomsingle.ContainsBackground ? "false" : "true"));
			foreach (OutlineItem outlineitem in a_ecdocustomsingle.OutlineItemArray)
			{
				arraylistArguments.Add(new Argument("imageoffsetx", outlineitem.ImageOffsetX.ToString()));
				arraylistArguments.Add(new Argument("imageoffsety", outlineitem.ImageOffsetY.ToString()));
				arraylistArguments.Add(new Argument("imagewidth", outlineitem.ImageWidth.ToString()));
				arraylistArguments.Add(new Argument("imageheight", outlineitem.ImageHeight.ToString()));
			}
			return SendCommand("ecdocustomsettingssingle", arraylistArguments);
		}

		/// <summary>
		/// Sends the settings of a multiple custom dropout colour (ecdocustomsettingsmultiple:
		/// ecdo, text, then ecdosingle for each single colour in it).
		/// </summary>
		/// <param name="a_ecdocustommultiple">the colour</param>
		protected long EcdoCustomSettingsMultiple(EcdoCustomMultiple a_ecdocustommultiple)
		{
			ArrayList arraylistArguments = Arguments("ecdo", a_ecdocustommultiple.Ecdo, "text", a_ecdocustommultiple.Text);
			foreach (string strEcdoSingle in a_ecdocustommultiple.EcdoSingleArray)
			{
				arraylistArguments.Add(new Argument("ecdosingle", strEcdoSingle));
			}
			return SendCommand("ecdocustomsettingsmultiple", arraylistArguments);
		}

		/// <summary>
		/// Imports custom dropout colours from a file (ecdocustomimport: filename).
		/// </summary>
		/// <param name="a_strFilename">the file</param>
		protected long EcdoCustomImport(string a_strFilename)
		{
			return SendCommand("ecdocustomimport", Arguments("filename", a_strFilename));
		}

		/// <summary>
		/// Exports the custom dropout colours to a file (ecdocustomexport: filename).
		/// </summary>
		/// <param name="a_strFilename">the file</param>
		protected long EcdoCustomExport(string a_strFilename)
		{
			return SendCommand("ecdocustomexport", Arguments("filename", a_strFilename));
		}

		/// <summary>
		/// Learns the variability of the current custom dropout colour
		/// (ecdocustomlearnvariability).
		/// </summary>
		protected long EcdoCustomLearnVariability()
		{
			return SendCommand("ecdocustomlearnvariability", null);
		}
		#endregion requests

		#region driver controls

		/// <summary>
		/// Maps the driver controls of this form (and of its child forms) by their setting,
		/// label and tool tip names, walking every control, tab page and tool strip item.
		/// </summary>
		protected void DiscoverDriverControls()
		{
			m_hashtableSettingControls.Clear();
			m_hashtableLabelControls.Clear();
			m_hashtableToolTipControls.Clear();
			DiscoverControls(Controls);
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.DiscoverDriverControls();
			}
		}

		/// <summary>
		/// Adds the mapped setting names to RegisteredSettings and the mapped label and tool tip
		/// names to RegisteredLabels, then does the same for the child forms and adds their
		/// registrations to this form's.
		/// </summary>
		protected void AddMappedToRegistered()
		{
			AddNew(m_arraylistRegisteredSettings, m_hashtableSettingControls.Keys);
			AddNew(m_arraylistRegisteredLabels, m_hashtableLabelControls.Keys);
			AddNew(m_arraylistRegisteredLabels, m_hashtableToolTipControls.Keys);
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.AddMappedToRegistered();
				AddNew(m_arraylistRegisteredSettings, driverformbase.RegisteredSettings);
				AddNew(m_arraylistRegisteredLabels, driverformbase.RegisteredLabels);
			}
		}

		/// <summary>
		/// Suspends the layout of a control and of everything in it.
		/// </summary>
		/// <param name="a_control">the control</param>
		protected void SuspendAllLayouts(Control a_control)
		{
			a_control.SuspendLayout();
			foreach (Control control in a_control.Controls)
			{
				SuspendAllLayouts(control);
			}
		}

		/// <summary>
		/// Resumes what SuspendAllLayouts suspended, the innermost controls first.
		/// </summary>
		/// <param name="a_control">the control</param>
		protected void ResumeAllLayouts(Control a_control)
		{
			foreach (Control control in a_control.Controls)
			{
				ResumeAllLayouts(control);
			}
			a_control.ResumeLayout(true);
		}
		#endregion driver controls

		#region forms

		/// <summary>
		/// Shows the main form, centred as CenteringMode says. A modal UI is kept in front of
		/// the other windows while it is up.
		/// </summary>
		/// <param name="a_blModal">whether the driver runs the UI modally</param>
		protected void ShowMainForm(bool a_blModal)
		{
			if (CenteringMode == DriverWindowCenteringMode.ApplicationScreen)
			{
				Rectangle rectangle = Screen.FromControl(this).WorkingArea;
				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					rectangle.Left + ((rectangle.Width - Width) / 2),
					rectangle.Top + ((rectangle.Height - Height) / 2));
			}
			TopMost = a_blModal;
			Show();
			Activate();
		}

		/// <summary>
		/// Tells whether a form is shown as the child of another window.
		/// </summary>
		/// <param name="a_form">the form</param>
		protected bool FormShownAsChild(Form a_form)
		{
			return (a_form.Owner != null) || (a_form.Parent != null);
		}

		/// <summary>
		/// Tells whether this form cannot take input: it is disabled, or a form it owns is
		/// showing over it.
		/// </summary>
		protected bool IsFormDisabled()
		{
			if (!Enabled)
			{
				return true;
			}
			foreach (Form form in OwnedForms)
			{
				if (form.Visible)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A form shown by ShowForm gives the dialog and message routing back when it hides.
		/// </summary>
		/// <param name="a_eventargs">the event</param>
		protected override void OnVisibleChanged(EventArgs a_eventargs)
		{
			base.OnVisibleChanged(a_eventargs);
			if (!Visible && m_blShownAsChild)
			{
				m_blShownAsChild = false;
				ms_driverformCurrent = m_driverformCurrentBefore;
				ms_driverformParent = m_driverformParentBefore;
			}
		}

		/// <summary>
		/// An open drop-down list keeps Escape and Return, which close it, as under .NET: Mono's
		/// ComboBox lets them go on to the form's Cancel and Accept buttons.
		/// </summary>
		/// <param name="a_keys">the key with its modifiers</param>
		/// <returns>true when the form took the key</returns>
		protected override bool ProcessDialogKey(Keys a_keys)
		{
			ComboBox combobox = ActiveControl as ComboBox;
			if ((combobox != null) && combobox.DroppedDown && ((a_keys == Keys.Escape) || (a_keys == Keys.Return)))
			{
				return false;
			}
			return base.ProcessDialogKey(a_keys);
		}

		/// <summary>
		/// Tells whether a command from the driver is to be dropped: the base drops only
		/// commands without a name.
		/// </summary>
		/// <param name="a_command">the command</param>
		/// <returns>true to drop it</returns>
		protected bool CommandFilter(Command a_command)
		{
			if (string.IsNullOrEmpty(a_command.Name))
			{
				Log.WriteMessage("Dropped a command without a name");
				return true;
			}
			return false;
		}
		#endregion forms

		#region reports

		/// <summary>
		/// A task from the driver is complete; the child forms are told, so that each can match
		/// the ids of its own requests.
		/// </summary>
		/// <param name="a_lTaskId">the id of the request the task answers</param>
		/// <param name="a_strStatus">the status the task reported, or null</param>
		protected virtual void TaskComplete(long a_lTaskId, string a_strStatus)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.TaskComplete(a_lTaskId, a_strStatus);
			}
		}

		/// <summary>
		/// Applies the reported values to the controls mapped to their settings, then passes
		/// the report on to the child forms.
		/// </summary>
		/// <param name="a_reportvaluesargs">the values</param>
		protected virtual void ReportValues(ReportValuesArgs a_reportvaluesargs)
		{
			foreach (ValueItem valueitem in a_reportvaluesargs.ValueItems)
			{
				m_hashtableValues[valueitem.ID] = valueitem.Value;
				ArrayList arraylistControls = (ArrayList)m_hashtableSettingControls[valueitem.ID];
				if (arraylistControls != null)
				{
					foreach (object objectControl in arraylistControls)
					{
						ApplyValue(objectControl, valueitem);
					}
				}
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportValues(a_reportvaluesargs);
			}
		}

		/// <summary>
		/// Puts the reported texts on the controls mapped to the labels and tool tips, then
		/// passes the report on to the child forms.
		/// </summary>
		/// <param name="a_reportlabelsargs">the labels</param>
		protected virtual void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
		{
			foreach (LabelItem labelitem in a_reportlabelsargs.LabelItems)
			{
				ArrayList arraylistControls = (ArrayList)m_hashtableLabelControls[labelitem.ID];
				if (arraylistControls != null)
				{
					foreach (object objectControl in arraylistControls)
					{
						if (objectControl is ToolStripItem)
						{
							((ToolStripItem)objectControl).Text = labelitem.Text;
						}
						else
						{
							((Control)objectControl).Text = labelitem.Text;
						}
					}
				}
				arraylistControls = (ArrayList)m_hashtableToolTipControls[labelitem.ID];
				if (arraylistControls != null)
				{
					foreach (object objectControl in arraylistControls)
					{
						if (objectControl is ToolStripItem)
						{
							((ToolStripItem)objectControl).ToolTipText = labelitem.Text;
						}
						else
						{
							if (m_tooltip == null)
							{
								m_tooltip = new ToolTip();
							}
							m_tooltip.SetToolTip((Control)objectControl, labelitem.Text);
						}
					}
				}
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportLabels(a_reportlabelsargs);
			}
		}

		/// <summary>
		/// Makes the reported options the items of the drop lists mapped to the setting, then
		/// passes the report on to the child forms.
		/// </summary>
		/// <param name="a_reportenumargs">the options</param>
		protected virtual void ReportEnum(ReportEnumArgs a_reportenumargs)
		{
			ArrayList arraylistControls = (ArrayList)m_hashtableSettingControls[a_reportenumargs.EnumItem.ID];
			if (arraylistControls != null)
			{
				foreach (object objectControl in arraylistControls)
				{
					ApplyEnum(objectControl, a_reportenumargs.EnumItem.ID, a_reportenumargs.EnumItem.Options);
				}
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportEnum(a_reportenumargs);
			}
		}

		/// <summary>
		/// Gives the reported range to the numeric controls and track bars mapped to the
		/// setting, then passes the report on to the child forms.
		/// </summary>
		/// <param name="a_reportrangeargs">the range</param>
		protected virtual void ReportRange(ReportRangeArgs a_reportrangeargs)
		{
			ArrayList arraylistControls = (ArrayList)m_hashtableSettingControls[a_reportrangeargs.RangeItem.ID];
			if (arraylistControls != null)
			{
				foreach (object objectControl in arraylistControls)
				{
					ApplyRange(objectControl, a_reportrangeargs.RangeItem);
				}
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportRange(a_reportrangeargs);
			}
		}

		/// <summary>
		/// Gives the reported accesses to the controls mapped to the settings (each control
		/// turns its access into Enabled and Visible), then passes the report on to the child
		/// forms.
		/// </summary>
		/// <param name="a_reportaccessesargs">the accesses</param>
		protected virtual void ReportAccesses(ReportAccessesArgs a_reportaccessesargs)
		{
			foreach (AccessItem accessitem in a_reportaccessesargs.AccessItems)
			{
				SetAccess(accessitem.ID, accessitem.Access);
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportAccesses(a_reportaccessesargs);
			}
		}

		/// <summary>
		/// The settings the scanner does not have: their controls take the access "undefined".
		/// The report is then passed on to the child forms.
		/// </summary>
		/// <param name="a_reportundefinesargs">the settings</param>
		protected virtual void ReportUndefines(ReportUndefinesArgs a_reportundefinesargs)
		{
			foreach (string strSetting in a_reportundefinesargs.Undefines)
			{
				SetAccess(strSetting, "undefined");
			}
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportUndefines(a_reportundefinesargs);
			}
		}

		/// <summary>
		/// Passes the values the settings had before on to the child forms.
		/// </summary>
		protected virtual void ReportPreviousValues(ReportValuesArgs a_reportvaluesargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportPreviousValues(a_reportvaluesargs);
			}
		}

		/// <summary>
		/// Passes the per camera and window values on to the child forms.
		/// </summary>
		protected virtual void ReportAllCameraWindowValues(ReportAllCameraWindowValuesArgs a_reportallcamerawindowvaluesargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportAllCameraWindowValues(a_reportallcamerawindowvaluesargs);
			}
		}

		/// <summary>
		/// Passes the versions on to the child forms.
		/// </summary>
		protected virtual void ReportAllVersions(ReportAllVersionsArgs a_reportallversionsargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportAllVersions(a_reportallversionsargs);
			}
		}

		/// <summary>
		/// Passes the driver's debug settings on to the child forms.
		/// </summary>
		protected virtual void ReportDebug(DebugArgs a_debugargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportDebug(a_debugargs);
			}
		}

		/// <summary>
		/// The driver sent reportdeviceselection. ReportDeviceSelectionArgs keeps none of its arguments, so it is only logged.
		/// </summary>
		protected void ReportDeviceSelection(ReportDeviceSelectionArgs a_reportdeviceselectionargs)
		{
			Log.WriteDebugMessage("reportdeviceselection received by " + Name);
		}

		/// <summary>
		/// Passes the dropout colours on to the child forms.
		/// </summary>
		protected virtual void ReportEcdo(ReportEcdoArgs a_reportecdoargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportEcdo(a_reportecdoargs);
			}
		}

		/// <summary>
		/// Passes the multiple custom dropout colours on to the child forms.
		/// </summary>
		protected virtual void ReportEcdoCustomMultiple(ReportEcdoCustomMultipleArgs a_reportecdocustommultipleargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportEcdoCustomMultiple(a_reportecdocustommultipleargs);
			}
		}

		/// <summary>
		/// Passes the new custom dropout colour on to the child forms.
		/// </summary>
		protected virtual void ReportEcdoCustomNew(ReportEcdoCustomNewArgs a_reportecdocustomnewargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportEcdoCustomNew(a_reportecdocustomnewargs);
			}
		}

		/// <summary>
		/// Passes the single custom dropout colours on to the child forms.
		/// </summary>
		protected virtual void ReportEcdoCustomSingle(ReportEcdoCustomSingleArgs a_reportecdocustomsingleargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportEcdoCustomSingle(a_reportecdocustomsingleargs);
			}
		}

		/// <summary>
		/// Passes the preview image on to the child forms.
		/// </summary>
		protected virtual void ReportImage(Image a_image)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportImage(a_image);
			}
		}

		/// <summary>
		/// Passes the scanner's inquiry on to the child forms.
		/// </summary>
		protected virtual void ReportInquiry(ReportInquiryArgs a_reportinquiryargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportInquiry(a_reportinquiryargs);
			}
		}

		/// <summary>
		/// Passes a log's text on to the child forms.
		/// </summary>
		/// <param name="a_strLogData">the text</param>
		/// <param name="a_strLogType">the log</param>
		protected virtual void ReportLog(string a_strLogData, string a_strLogType)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportLog(a_strLogData, a_strLogType);
			}
		}

		/// <summary>
		/// Passes the log directory on to the child forms.
		/// </summary>
		protected virtual void ReportLogDirectory(ReportLogDirectoryArgs a_reportlogdirectoryargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportLogDirectory(a_reportlogdirectoryargs);
			}
		}

		/// <summary>
		/// Passes the profiles on to the child forms.
		/// </summary>
		protected virtual void ReportProfiles(ReportProfilesArgs a_reportprofilesargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportProfiles(a_reportprofilesargs);
			}
		}

		/// <summary>
		/// Passes the profiles directory on to the child forms.
		/// </summary>
		protected virtual void ReportProfilesDirectory(ReportProfilesDirectoryArgs a_reportprofilesdirectoryargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportProfilesDirectory(a_reportprofilesdirectoryargs);
			}
		}

		/// <summary>
		/// Passes the simulation settings on to the child forms.
		/// </summary>
		protected virtual void ReportSimulation(ReportSimulationArgs a_reportsimulationargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportSimulation(a_reportsimulationargs);
			}
		}

		/// <summary>
		/// Passes the simulated flatbeds on to the child forms.
		/// </summary>
		protected virtual void ReportSimulationFlatbed(ReportSimulationFlatbedArgs a_reportsimulationflatbedargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportSimulationFlatbed(a_reportsimulationflatbedargs);
			}
		}

		/// <summary>
		/// Passes the simulation inquiry on to the child forms.
		/// </summary>
		protected virtual void ReportSimulationInquiry(ReportSimulationInquiryArgs a_reportsimulationinquiryargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportSimulationInquiry(a_reportsimulationinquiryargs);
			}
		}

		/// <summary>
		/// Passes the simulated models on to the child forms.
		/// </summary>
		protected virtual void ReportSimulationModels(ReportSimulationModelsArgs a_reportsimulationmodelsargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportSimulationModels(a_reportsimulationmodelsargs);
			}
		}

		/// <summary>
		/// The driver sent reportstring. ReportStringArgs keeps none of its arguments, so it is only logged.
		/// </summary>
		protected void ReportString(ReportStringArgs a_reportstringargs)
		{
			Log.WriteDebugMessage("reportstring received by " + Name);
		}

		/// <summary>
		/// Gives the scan windows to the preview controls of this form, then passes them on to
		/// the child forms.
		/// </summary>
		protected virtual void ReportWindows(ReportWindowsArgs a_reportwindowsargs)
		{
			InitPreviews(Controls, a_reportwindowsargs.Windows);
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.ReportWindows(a_reportwindowsargs);
			}
		}

		/// <summary>
		/// Passes the device status on to the child forms.
		/// </summary>
		protected virtual void NotifyDeviceStatus(NotifyDeviceStatusArgs a_notifydevicestatusargs)
		{
			foreach (DriverFormBase driverformbase in m_arraylistChildForms)
			{
				driverformbase.NotifyDeviceStatus(a_notifydevicestatusargs);
			}
		}

		/// <summary>
		/// The driver sent setcontext. SetContextArgs keeps none of its arguments, so it is only logged.
		/// </summary>
		protected void SetContext(SetContextArgs a_setcontextargs)
		{
			Log.WriteDebugMessage("setcontext received by " + Name);
		}
		#endregion reports
		#endregion protected methods

		#region private methods

		/// <summary>
		/// Sends a task holding one command, unless there is no connection.
		/// </summary>
		/// <returns>the id of the task</returns>
		private long SendCommand(string a_strName, ArrayList a_arraylistArguments)
		{
			return SendTask(new Command(a_strName, a_arraylistArguments));
		}

		private long SendTask(Command a_command)
		{
			Task task = new Task(ms_lNextTaskId++, 0);
			task.Commands.Add(a_command);
			Send(task);
			return task.Id;
		}

		private static void Send(Task a_task)
		{
			if (ms_taskoutdispatcher == null)
			{
				Log.WriteMessage("Not connected, task not sent: " + ((Command)a_task.Commands[0]).Name);
				return;
			}
			ms_taskoutdispatcher.SendTask(a_task);
		}

		/// <summary>
		/// Builds arguments from name, value pairs.
		/// </summary>
		private static ArrayList Arguments(params string[] a_astrNamesValues)
		{
			ArrayList arraylistArguments = new ArrayList();
			for (int ii = 0; ii < a_astrNamesValues.Length; ii += 2)
			{
				arraylistArguments.Add(new Argument(a_astrNamesValues[ii], a_astrNamesValues[ii + 1]));
			}
			return arraylistArguments;
		}

		/// <summary>
		/// Builds an id argument for each string of a list.
		/// </summary>
		private static ArrayList IdArguments(ArrayList a_arraylistIds)
		{
			ArrayList arraylistArguments = new ArrayList();
			foreach (string strId in a_arraylistIds)
			{
				arraylistArguments.Add(new Argument("id", strId));
			}
			return arraylistArguments;
		}

		private static ArrayList EcdoArguments(string a_strEcdoType)
		{
			EcdoArgs ecdoargs = new EcdoArgs();
			ecdoargs.Language = ms_strLanguage;
			ecdoargs.EcdoType = a_strEcdoType;
			return ecdoargs.ToArgs();
		}

		/// <summary>
		/// Connects a socket to the driver and says what it is for with a getsocket task.
		/// </summary>
		/// <returns>the socket, or null when it could not be opened</returns>
		private static OsSocket OpenSocket(string a_strAddress, string a_strPort, string a_strSocketType)
		{
			OsSocket ossocket = new OsSocket();
			if (OsResult.Failed(ossocket.Connect(a_strAddress, a_strPort)))
			{
				Log.WriteMessage("Can't connect the " + a_strSocketType + " socket to " + a_strAddress + ":" + a_strPort);
				return null;
			}
			GetSocketArgs getsocketargs = new GetSocketArgs();
			getsocketargs.SocketType = a_strSocketType;
			Task task = new Task(ms_lNextTaskId++, 0);
			task.Commands.Add(new Command("getsocket", getsocketargs.ToArgs()));
			byte[] abTask = Encoding.UTF8.GetBytes(XmlInterface.ConstructXmlTask(task));
			int iWritten;
			if (OsResult.Failed(ossocket.Write(abTask, 0, abTask.Length, out iWritten)))
			{
				ossocket.Close();
				return null;
			}
			return ossocket;
		}

		/// <summary>
		/// Reads exactly a_lTotalBytes bytes from the data-in connection.
		/// </summary>
		private static byte[] ReadFromDriver(long a_lTotalBytes)
		{
			OsSocket ossocket = ms_ossocketDataIn;
			if (ossocket == null)
			{
				throw (new IOException("No data-in connection"));
			}
			byte[] abData = new byte[a_lTotalBytes];
			int iTotal = 0;
			while (iTotal < abData.Length)
			{
				int iRead;
				if (OsResult.Failed(ossocket.Read(abData, iTotal, abData.Length - iTotal, out iRead)) || (iRead == 0))
				{
					throw (new IOException("Data-in connection closed after " + iTotal + " of " + a_lTotalBytes + " bytes"));
				}
				iTotal += iRead;
			}
			return abData;
		}

		/// <summary>
		/// Maps the driver controls among a_controlcollection and inside them.
		/// </summary>
		private void DiscoverControls(Control.ControlCollection a_controlcollection)
		{
			foreach (Control control in a_controlcollection)
			{
				MapControl(control);
				if (control is ToolStrip)
				{
					DiscoverItems(((ToolStrip)control).Items);
				}
				DiscoverControls(control.Controls);
			}
		}

		private void DiscoverItems(ToolStripItemCollection a_toolstripitemcollection)
		{
			foreach (ToolStripItem toolstripitem in a_toolstripitemcollection)
			{
				MapControl(toolstripitem);
				if (toolstripitem is ToolStripDropDownItem)
				{
					DiscoverItems(((ToolStripDropDownItem)toolstripitem).DropDownItems);
				}
			}
		}

		/// <summary>
		/// Maps one control (or tool strip item) by the names it has.
		/// </summary>
		private void MapControl(object a_objectControl)
		{
			if (a_objectControl is IDriverControl)
			{
				Map(m_hashtableSettingControls, ((IDriverControl)a_objectControl).SettingName, a_objectControl);
			}
			if (a_objectControl is IDriverControlToolTip)
			{
				Map(m_hashtableToolTipControls, ((IDriverControlToolTip)a_objectControl).ToolTipName, a_objectControl);
			}
			string strLabelName = null;
			if (a_objectControl is DriverLabel)
			{
				strLabelName = ((DriverLabel)a_objectControl).LabelName;
			}
			else if (a_objectControl is DriverButton)
			{
				strLabelName = ((DriverButton)a_objectControl).LabelName;
			}
			else if (a_objectControl is DriverCheckBox)
			{
				strLabelName = ((DriverCheckBox)a_objectControl).LabelName;
			}
			else if (a_objectControl is DriverGroupBox)
			{
				strLabelName = ((DriverGroupBox)a_objectControl).LabelName;
			}
			else if (a_objectControl is DriverTabPage)
			{
				strLabelName = ((DriverTabPage)a_objectControl).LabelName;
			}
			else if (a_objectControl is DriverToolStripButton)
			{
				strLabelName = ((DriverToolStripButton)a_objectControl).LabelName;
			}
			Map(m_hashtableLabelControls, strLabelName, a_objectControl);
		}

		private static void Map(Hashtable a_hashtable, string a_strName, object a_objectControl)
		{
			if (string.IsNullOrEmpty(a_strName))
			{
				return;
			}
			ArrayList arraylistControls = (ArrayList)a_hashtable[a_strName];
			if (arraylistControls == null)
			{
				arraylistControls = new ArrayList();
				a_hashtable[a_strName] = arraylistControls;
			}
			arraylistControls.Add(a_objectControl);
		}

		/// <summary>
		/// Gives the windows to every preview control among a_controlcollection and inside them.
		/// </summary>
		private static void InitPreviews(Control.ControlCollection a_controlcollection, ArrayList a_arraylistWindows)
		{
			foreach (Control control in a_controlcollection)
			{
				if (control is DriverPreviewControl)
				{
					((DriverPreviewControl)control).Init(a_arraylistWindows);
				}
				else
				{
					InitPreviews(control.Controls, a_arraylistWindows);
				}
			}
		}

		private static void AddNew(ArrayList a_arraylist, ICollection a_icollectionNames)
		{
			foreach (string strName in a_icollectionNames)
			{
				if (!a_arraylist.Contains(strName))
				{
					a_arraylist.Add(strName);
				}
			}
		}

		private void SetAccess(string a_strSetting, string a_strAccess)
		{
			ArrayList arraylistControls = (ArrayList)m_hashtableSettingControls[a_strSetting];
			if (arraylistControls != null)
			{
				foreach (IDriverControl idrivercontrol in arraylistControls)
				{
					idrivercontrol.Access = a_strAccess;
				}
			}
		}

		/// <summary>
		/// Puts a value the driver reported into a control, in the form the control takes.
		/// </summary>
		private static void ApplyValue(object a_objectControl, ValueItem a_valueitem)
		{
			if (a_objectControl is DriverDropList)
			{
				((DriverDropList)a_objectControl).SetValue(a_valueitem);
			}
			else if (a_objectControl is DriverCheckBox)
			{
				((DriverCheckBox)a_objectControl).SetValue(a_valueitem);
			}
			else if (a_objectControl is DriverNumericUpDown)
			{
				((DriverNumericUpDown)a_objectControl).SetValue(a_valueitem);
			}
			else if (a_objectControl is DriverTrackBar)
			{
				((DriverTrackBar)a_objectControl).SetValue(a_valueitem);
			}
			else if (a_objectControl is DriverTextBox)
			{
				DriverTextBox.SetText((DriverTextBox)a_objectControl, a_valueitem.Value);
			}
			else if (a_objectControl is DriverDateTimePicker)
			{
				((DriverDateTimePicker)a_objectControl).SetValue(a_valueitem);
			}
			else if (a_objectControl is DriverToolStripDropDownButton)
			{
				((DriverToolStripDropDownButton)a_objectControl).SetValue(a_valueitem);
			}
		}

		/// <summary>
		/// Makes the options of an enumeration the choices of a drop list or a drop-down
		/// button, keeping the value last reported for the setting selected.
		/// </summary>
		private void ApplyEnum(object a_objectControl, string a_strId, ArrayList a_arraylistOptions)
		{
			string strValue = (string)m_hashtableValues[a_strId];
			if (a_objectControl is DriverDropList)
			{
				((DriverDropList)a_objectControl).SetEnum(a_arraylistOptions);
			}
			else if (a_objectControl is DriverToolStripDropDownButton)
			{
				((DriverToolStripDropDownButton)a_objectControl).SetEnum(a_arraylistOptions);
			}
			else
			{
				return;
			}
			if (strValue != null)
			{
				ApplyValue(a_objectControl, new ValueItem(a_strId, strValue, null));
			}
		}

		/// <summary>
		/// Gives a range to a numeric control or a track bar.
		/// </summary>
		private static void ApplyRange(object a_objectControl, RangeItem a_rangeitem)
		{
			if (a_objectControl is DriverNumericUpDown)
			{
				((DriverNumericUpDown)a_objectControl).SetRange(a_rangeitem);
			}
			else if (a_objectControl is DriverTrackBar)
			{
				((DriverTrackBar)a_objectControl).SetRange(a_rangeitem);
			}
		}
		#endregion private methods

		#region properties

		/// <summary>
		/// The large scanner picture the dialogs show
		/// </summary>
		public static Bitmap BitmapScannerLarge
		{
			get
			{
				if (ms_bitmapScannerLarge == null)
				{
					ms_bitmapScannerLarge = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ScannerLarge;
				}
				return ms_bitmapScannerLarge;
			}
		}

		/// <summary>
		/// The small scanner picture the main form takes its icon from
		/// </summary>
		public static Bitmap BitmapScannerSmall
		{
			get
			{
				if (ms_bitmapScannerSmall == null)
				{
					ms_bitmapScannerSmall = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ScannerSmall;
				}
				return ms_bitmapScannerSmall;
			}
		}

		/// <summary>
		/// Whether the connection to the driver is open
		/// </summary>
		public static bool ConnectedToDriver
		{
			get
			{
				return ms_blConnectedToDriver;
			}
		}

		/// <summary>
		/// The language of the labels (the value of the language setting)
		/// </summary>
		public static string Language
		{
			get
			{
				return ms_strLanguage;
			}
			set
			{
				ms_strLanguage = value;
			}
		}

		/// <summary>
		/// The id the next request takes; shared by every form of the process
		/// </summary>
		protected long NextTaskId
		{
			get
			{
				return ms_lNextTaskId;
			}
			set
			{
				ms_lNextTaskId = value;
			}
		}

		/// <summary>
		/// True while a task from the driver is being applied, in every form of the process,
		/// so that the changes it makes to controls are not sent back
		/// </summary>
		protected bool UpdatingFromDriver
		{
			get
			{
				return ms_blUpdatingFromDriver;
			}
			set
			{
				ms_blUpdatingFromDriver = value;
			}
		}

		/// <summary>
		/// The main driver form of the process
		/// </summary>
		protected DriverFormBase MainDriverForm
		{
			get
			{
				return ms_driverformMain;
			}
			set
			{
				ms_driverformMain = value;
			}
		}

		/// <summary>
		/// The form that takes the dialog and message commands of the driver
		/// </summary>
		protected DriverFormBase DriverFormCurrent
		{
			get
			{
				return ms_driverformCurrent;
			}
			set
			{
				ms_driverformCurrent = value;
			}
		}

		/// <summary>
		/// The form that takes the dialog and message clears of the driver
		/// </summary>
		protected DriverFormBase DriverFormParent
		{
			get
			{
				return ms_driverformParent;
			}
			set
			{
				ms_driverformParent = value;
			}
		}

		/// <summary>
		/// Where ShowMainForm places the form
		/// </summary>
		protected DriverWindowCenteringMode CenteringMode
		{
			get
			{
				return m_driverwindowcenteringmode;
			}
			set
			{
				m_driverwindowcenteringmode = value;
			}
		}

		/// <summary>
		/// The forms that get this form's reports and task completions
		/// </summary>
		protected ArrayList ChildForms
		{
			get
			{
				return m_arraylistChildForms;
			}
		}

		/// <summary>
		/// The label ids this form asks the driver for
		/// </summary>
		protected ArrayList RegisteredLabels
		{
			get
			{
				return m_arraylistRegisteredLabels;
			}
		}

		/// <summary>
		/// The setting ids this form registers with the driver
		/// </summary>
		protected ArrayList RegisteredSettings
		{
			get
			{
				return m_arraylistRegisteredSettings;
			}
		}
		#endregion properties

		#region private data
		private ArrayList m_arraylistRegisteredLabels;
		private ArrayList m_arraylistRegisteredSettings;
		private ArrayList m_arraylistChildForms;
		private Hashtable m_hashtableSettingControls;
		private Hashtable m_hashtableLabelControls;
		private Hashtable m_hashtableToolTipControls;
		private Hashtable m_hashtableValues;
		private ToolTip m_tooltip;
		private DriverWindowCenteringMode m_driverwindowcenteringmode;
		private bool m_blShownAsChild;
		private DriverFormBase m_driverformCurrentBefore;
		private DriverFormBase m_driverformParentBefore;

		private static TaskOutDispatcher ms_taskoutdispatcher;
		private static TaskInDispatcher ms_taskindispatcher;
		private static OsSocket ms_ossocketDataIn;
		private static bool ms_blConnectedToDriver;
		private static long ms_lNextTaskId = 1;
		private static Task ms_taskUpdate;
		private static int ms_iUpdateSuspendCount;
		private static bool ms_blUpdatingFromDriver;
		private static string ms_strLanguage;
		private static string ms_strMessageType;
		private static DriverFormBase ms_driverformMain;
		private static DriverFormBase ms_driverformCurrent;
		private static DriverFormBase ms_driverformParent;
		private static Bitmap ms_bitmapScannerLarge;
		private static Bitmap ms_bitmapScannerSmall;
		#endregion private data
	}
}
