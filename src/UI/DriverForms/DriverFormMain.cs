using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using OsXmlTaskInterface = Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// This class is the main driver form which all driver UI's should derive from.
	/// </summary>
	public class DriverFormMain : DriverFormBase, ITaskExecutor
	{
		#region constructor

		/// <summary>
		/// This is the driver form constructor which must be called in all derivatives.
		/// </summary>
		public DriverFormMain()
		{
			// Logging is set up before anything else so the rest of construction and any later
			// task handling can write to the log. It returns early in the designer and when
			// UI_LOGPATH is unset.
			InitLogging();

			this.DoubleBuffered = true;

			CenteringMode = DriverWindowCenteringMode.ApplicationScreen;

			// The main, current and parent form all start as this form. Dialog and message
			// commands go to DriverFormCurrent or DriverFormParent, so those must never be null.
			MainDriverForm = this;
			DriverFormCurrent = this;
			DriverFormParent = this;

			// "mainform" labels and the "language" setting are registered here so that Run and
			// UICreate ask the driver for them.
			RegisteredLabels.Add("mainform");
			RegisteredSettings.Add("language");
		}
		#endregion constructor

		#region public methods

		/// <summary>
		/// This function connects the form to the driver and starts the initial
		/// exchange of labels and values.  Without a required driver connection
		/// the form is shown in setup mode.
		/// </summary>
		public void Run()
		{
			// Force creation of the window handle
			IntPtr handle = this.Handle;

			// With no driver connection required, the form runs stand-alone in setup mode with its
			// own log file and shows itself at once.
			if (RequiredDriverConnections == DriverConnection.None)
			{
				Log.Setup("c:\\sdsd.xmllog", true, null, true, true);
				UIMode = "setup";
				ShowForm();
				return;
			}

			if (!ConnectToDriver(RequiredDriverConnections))
			{
				// Run cannot go on without the driver link, so a failed connect is thrown rather
				// than logged.
				throw (new Exception("Unable to connect to driver, exiting..."));
			}

			// The form stays hidden until the labels reply arrives; TaskComplete shows it only
			// when that task completes and the driver has asked for it.
			HideForm();
			// Task ids restart at 1 for each connection, before the first request below takes an
			// id.
			NextTaskId = 1;
			DiscoverDriverControls();
			AddMappedToRegistered();
			QuerySupport();
			GetValues(new ArrayList(new string[] { "language" }));
			// The labels request is sent last, so its completion comes after the earlier requests.
			// Both the make-visible and the UI-ready checks in TaskComplete wait on its id.
			m_lTaskMakeVisible = m_lTaskUIReady = GetLabels(RegisteredLabels);
		}
		#endregion public methods

		#region interface implementations
		#region implements ITaskExecutor

		/// <summary>
		/// When a task is received from the driver, this function will be called to execute
		/// the task found in the given XmlTaskInterface.Task object.
		/// </summary>
		/// <param name="a_task">The task object to executed</param>
		public virtual void ExecuteTask(Velneto.LorsaTix.OS.XmlTaskInterface.Task a_task)
		{
			if (a_task == null)
			{
				Log.WriteMessage("Null argument: a_task");
				throw (new ArgumentNullException());
			}
			// Tasks arrive on a socket thread. Image and log data are read here, on that thread,
			// before the task is queued to the UI thread, where those commands use the stored
			// m_image and the log text and type queued for each reportlog.
			if (InvokeRequired)
			{
				if ((a_task.Commands != null) && (a_task.Commands.Count != 0))
				{
					// A failing command is logged and skipped so the other commands in the task
					// still run, and the task is still posted below.
					foreach (Command command in a_task.Commands)
					{
						try
						{
							switch (command.Name)
							{
								case "reportlog":
									Log.WriteDebugMessage("Processing command: " + command.ToString());
									ReportLog(new ReportLogArgs(command.Arguments));
									m_concurrentqueueLog.Enqueue(new string[] { m_strLogData, m_strLogType });
									break;

								case "reportimage":
									Log.WriteDebugMessage("Processing command: " + command.ToString());
									ReportImage(new ReportImageArgs(command.Arguments));
									break;
							}
						}
						catch (Exception e)
						{
							Log.WriteMessage("Error executing command: " + command.Name);
							Log.WriteMessage(e.Message);
						}
					}
				}
				/* Invoke the ExecuteTask method <a_task> on the main UI thread */
				ExecuteTaskDelegate methodExecuteTask = new ExecuteTaskDelegate(ExecuteTask);
				object[] arguments = new object[1];
				arguments[0] = a_task;
				// The UI-thread call to ExecuteTask sees the same task again, so every command,
				// including "reportimage" and "reportlog", is dispatched a second time there.
				BeginInvoke(methodExecuteTask, arguments);

				// Note:  We cannot use Invoke(...) because this can deadlock when 
				// a task from the next twain command arrives (object can reset parent
				// twain capabilities).
			}
			else
			{
				// UpdatingFromDriver is true while driver values are applied, so handlers can tell
				// driver updates apart from user edits. It is cleared before TaskComplete.
				UpdatingFromDriver = true;

				// Layout stays suspended for the whole batch so the form redraws once. Layouts
				// resume only after TaskComplete, which can show the form.
				SuspendAllLayouts(this);

				// "reportstatus" is not applied right away. Its status is kept and sent with the
				// task reply. If several come, the last one wins.
				ReportStatusArgs reportstatusargs = null;
				if (a_task.Commands != null)
				{
					foreach (Command command in a_task.Commands)
					{
						Log.WriteDebugMessage("Processing command: " + command.ToString());
						/* Effectively turn the command reference into a function call. */
						if (CommandFilter(command))
						{
							// command was filtered out. No action required
						}
						else
						{
							try
							{
								switch (command.Name)
								{
									case "dialogclear":
										/* Parameter checking is done by the function itself */
										DriverFormParent.DialogClear(new DialogClearArgs(command.Arguments));
										break;

									case "dialogshow":
										/* Parameter checking is done by the function itself */
										DriverFormCurrent.DialogShow(new DialogShowArgs(command.Arguments));
										break;

									case "dialogupdate":
										/* Parameter checking is done by the function itself */
										DriverFormCurrent.DialogUpdate(new DialogUpdateArgs(command.Arguments));
										break;

									case "messageclear":
										/* Parameter checking is done by the function itself */
										DriverFormParent.MessageClear(new MessageClearArgs(command.Arguments));
										break;

									case "messageshow":
										/* Parameter checking is done by the function itself */
										DriverFormCurrent.MessageShow(new MessageShowArgs(command.Arguments));
										break;

									case "notifydevicestatus":
										/* Parameter checking is done by the function itself */
										NotifyDeviceStatus(new NotifyDeviceStatusArgs(command.Arguments));
										break;

									case "reportaccesses":
										/* Parameter checking is done by the function itself */
										ReportAccesses(new ReportAccessesArgs(command.Arguments));
										break;

									case "reportallcamerawindowvalues":
										/* Parameter checking is done by the function itself */
										ReportAllCameraWindowValues(new ReportAllCameraWindowValuesArgs(command.Arguments));
										break;

									case "reportallversions":
										/* Parameter checking is done by the function itself */
										ReportAllVersions(new ReportAllVersionsArgs(command.Arguments));
										break;

									case "reportdebug":
										/* Parameter checking is done by the function itself */
										ReportDebug(new DebugArgs(command.Arguments));
										break;

									case "reportdeviceselection":
										/* Parameter checking is done by the function itself */
										ReportDeviceSelection(new ReportDeviceSelectionArgs(command.Arguments));
										break;

									case "reportecdo":
										/* Parameter checking is done by the function itself */
										ReportEcdo(new ReportEcdoArgs(command.Arguments));
										break;

									case "reportecdocustommultiple":
										/* Parameter checking is done by the function itself */
										ReportEcdoCustomMultiple(new ReportEcdoCustomMultipleArgs(command.Arguments));
										break;

									case "reportecdocustomnew":
										/* Parameter checking is done by the function itself */
										ReportEcdoCustomNew(new ReportEcdoCustomNewArgs(command.Arguments));
										break;

									case "reportecdocustomsingle":
										/* Parameter checking is done by the function itself */
										ReportEcdoCustomSingle(new ReportEcdoCustomSingleArgs(command.Arguments));
										break;

									case "reportenum":
										/* Parameter checking is done by the function itself */
										ReportEnum(new ReportEnumArgs(command.Arguments));
										break;

									// This uses the image fetched on the receiving thread, not the
									// command's arguments.
									case "reportimage":
										/* Parameter checking is done by the function itself */
										ReportImage(m_image);
										break;

									case "reportinquiry":
										/* Parameter checking is done by the function itself */
										ReportInquiry(new ReportInquiryArgs(command.Arguments));
										break;

									case "reportlabels":
										/* Parameter checking is done by the function itself */
										ReportLabels(new ReportLabelsArgs(command.Arguments));
										break;

									// This uses the log text and type read for this task on the
									// receiving thread, taken in the order they were read.
									case "reportlog":
										/* Parameter checking is done by the function itself */
										string[] astrLog;
										if (m_concurrentqueueLog.TryDequeue(out astrLog)) ReportLog(astrLog[0], astrLog[1]);
										break;

									case "reportlogdirectory":
										/* Parameter checking is done by the function itself */
										ReportLogDirectory(new ReportLogDirectoryArgs(command.Arguments));
										break;

									case "reportprofiles":
										/* Parameter checking is done by the function itself */
										ReportProfiles(new ReportProfilesArgs(command.Arguments));
										break;

									case "reportprofilesdirectory":
										/* Parameter checking is done by the function itself */
										ReportProfilesDirectory(new ReportProfilesDirectoryArgs(command.Arguments));
										break;

									case "reportrange":
										/* Parameter checking is done by the function itself */
										ReportRange(new ReportRangeArgs(command.Arguments));
										break;

									case "reportsimulation":
										/* Parameter checking is done by the function itself */
										ReportSimulation(new ReportSimulationArgs(command.Arguments));
										break;

									case "reportsimulationinquiry":
										/* Parameter checking is done by the function itself */
										ReportSimulationInquiry(new ReportSimulationInquiryArgs(command.Arguments));
										break;

									case "reportsimulationmodels":
										/* Parameter checking is done by the function itself */
										ReportSimulationModels(new ReportSimulationModelsArgs(command.Arguments));
										break;

									case "reportsimulationflatbed":
										/* Parameter checking is done by the function itself */
										ReportSimulationFlatbed(new ReportSimulationFlatbedArgs(command.Arguments));
										break;

									case "reportstatus":
										/* Parameter checking is done by the function itself */
										reportstatusargs = new ReportStatusArgs(command.Arguments);
										break;

									case "reportstring":
										/* Parameter checking is done by the function itself */
										ReportString(new ReportStringArgs(command.Arguments));
										break;

									case "reportwindows":
										/* Parameter checking is done by the function itself */
										ReportWindows(new ReportWindowsArgs(command.Arguments));
										break;

									case "reportundefines":
										/* Parameter checking is done by the function itself */
										ReportUndefines(new ReportUndefinesArgs(command.Arguments));
										break;

									case "reportvalues":
										/* Parameter checking is done by the function itself */
										ReportValues(new ReportValuesArgs(command.Arguments));
										break;

									case "reportpreviousvalues":
										/* Parameter checking is done by the function itself */
										ReportPreviousValues(new ReportValuesArgs(command.Arguments));
										break;

									case "setcontext":
										/* Parameter checking is done by the function itself */
										SetContext(new SetContextArgs(command.Arguments));
										break;

									case "uicreate":
										/* Parameter checking is done by the function itself */
										UICreate(new UICreateArgs(command.Arguments));
										break;

									case "uidestroy":
										UIDestroy();
										break;

									case "uiexit":
										UIExit();
										break;

									default:
										Log.WriteMessage("Unexpected command: " + command.Name);
										break;
								}
							}
							catch (Exception e)
							{
								Log.WriteMessage("Error executing command: " + command.Name);
								Log.WriteMessage(e.Message);
							}
						}
					}
				}

				UpdatingFromDriver = false;

				// Every task gets exactly one reply, with a null status unless a "reportstatus"
				// command was present.
				if (reportstatusargs == null)
				{
					TaskComplete(a_task.ReplyId, null);
				}
				else
				{
					TaskComplete(a_task.ReplyId, reportstatusargs.Status);
				}
				
				ResumeAllLayouts(this);
			}
		}
		#endregion implements ITaskExecutor
		#endregion interface implementations

        #region protected methods
		
		/// <summary>
		/// This function is called when the derived class is being destructed, and performs
		/// necessary cleanup functions.
		/// </summary>
		/// <param name="a_blDisposing">An indication of whether or not managed objects should be disposed</param>
		protected override void Dispose(bool a_blDisposing)
		{
			// Handlers are removed and the worker is cancelled so a form being disposed is not
			// called back. Exceptions here are swallowed so base disposal always runs.
			if (a_blDisposing && (m_backgroundworker != null))
			{
				try
				{
					m_backgroundworker.DoWork -= DoWork;
					m_backgroundworker.RunWorkerCompleted -= RunWorkerCompleted;
					m_backgroundworker.CancelAsync();
					m_backgroundworker = null;
				}
				catch
				{
				}
			}
			base.Dispose(a_blDisposing);
		}

		/// <summary>
		/// This function gets called when a driver receives the ReportImage task from
		/// the UI, and can be overridden by the driver form to act differently.
		/// </summary>
		/// <param name="a_reportimageargs">The arguments for ReportImage task</param>
		protected virtual void ReportImage(ReportImageArgs a_reportimageargs)
		{
			m_image = GetImageFromDriver(a_reportimageargs);
		}

		/// <summary>
		/// This function gets called when a driver receives the ReportLog task from
		/// the UI.
		/// </summary>
		/// <param name="a_reportlogargs">The arguments for ReportLog task</param>
		protected virtual void ReportLog(ReportLogArgs a_reportlogargs)
		{
			// The log text is reset first so a failed read never sends stale data. It ends up as
			// an empty string, never null.
			m_strLogData = null;
			if(a_reportlogargs == null)
			{
				Log.WriteMessage("Null argument: a_reportlogargs");
				throw(new ArgumentNullException());
			}
			m_strLogType = a_reportlogargs.LogType;
			// A positive byte count means the text is streamed from the driver. Otherwise it is
			// read from the named file.
			if (a_reportlogargs.TotalBytes > 0)
			{
				/* The log could be dumped back through the server, or found in a file */
				m_strLogData = GetTextFromDriver(a_reportlogargs.TotalBytes);
			}
			else if (a_reportlogargs.LogFilename != "")
			{
				try
				{
					// Open the log with read/write sharing so that we can
					//   send a log to the UI and still allow the API to
					//   log.
					using (FileStream fs = System.IO.File.Open(a_reportlogargs.LogFilename,
						System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
					{
						using (StreamReader sr = new StreamReader(fs))
						{
							m_strLogData = sr.ReadToEnd();
						}
					}
				}
				catch (Exception e)
				{
					Log.WriteMessage("Error reading log: " + a_reportlogargs.LogFilename);
					Log.WriteMessage(e.Message);
				}
			}
			else
			{
				Log.WriteMessage("No log data");
			}
			if (m_strLogData == null)
			{
				m_strLogData = "";
			}
		}
		protected override void ReportValues(ReportValuesArgs a_reportvaluesargs)
		{
			base.ReportValues(a_reportvaluesargs);
			foreach (ValueItem valueitem in a_reportvaluesargs.ValueItems)
			{
				switch (valueitem.ID)
				{
					case "language":
						// Labels are fetched again only when an already known language changes,
						// not on the first value.
						if ((Language != null) && (Language != valueitem.Value))
						{
							/* The language in use has changed, need new labels */
							GetLabels(RegisteredLabels);
						}
						Language = valueitem.Value;
						break;
				}
			}

		}

		protected override void TaskComplete(long a_lTaskId, string a_strStatus)
		{
			base.TaskComplete(a_lTaskId, a_strStatus);

			// This is necessary because of status bar updates showing up
			// prior to labels being place onto buttons, etc.  The point
			// is that it may be necessary to wait until the form is
			// completely ready woth the proper labels before it is
			// turned visible.
			if (a_lTaskId == m_lTaskMakeVisible)
			{
				if (m_blDriverWantsUsShown)
				{
					ShowForm();
					UIVisible();
				}
				m_lTaskMakeVisible = OsXmlTaskInterface.Task.INVALID_TASK_ID;
			}
			if (a_lTaskId == m_lTaskUIReady)
			{
				UIReady();
			}
		}

		/// <summary>
		/// This function gets called when a driver receives the UICreate task from
		/// the UI.
		/// </summary>
		/// <param name="a_uicreateargs">The arguments for UICreate task</param>
		protected virtual void UICreate(UICreateArgs a_uicreateargs)
		{
			if (a_uicreateargs == null)
			{
				Log.WriteMessage("Null argument: a_uicreateargs");
				throw (new ArgumentNullException());
			}
			// Off the UI thread the command is only logged and ignored, so no visibility request
			// is made.
			if (InvokeRequired)
			{
				/* Cannot update form from a non-UI thread, so log a message and get out of here */
				Log.WriteMessage("Updating UI (" + Name + ") from non-UI thread (" + Thread.CurrentThread.Name + ")");

			}
			else
			{
				m_blModal = a_uicreateargs.Modal;
				UIMode = a_uicreateargs.UIMode;
				GetLabels(new ArrayList(new string[] { "mainform" }));
				GetAllVersions();
				QuerySupport();

				Register(RegisteredSettings);
				// The form shows when the reply to the registered-values request completes,
				// because the driver wants it shown.
				m_lTaskMakeVisible = GetRegistered();
				m_blDriverWantsUsShown = true;
			}
		}
		/// <summary>
		/// This function gets called when a driver receives the UIDestroy task from
		/// the UI.
		/// </summary>
		protected virtual void UIDestroy()
		{
			m_blDriverWantsUsShown = false;
			HideForm();
		}

		/// <summary>
		/// This function gets called when a driver receives the UIExit task from
		/// the UI.
		/// </summary>
		protected virtual void UIExit()
		{
			// The worker started after Application.Exit waits 5 seconds. If it finishes
			// uncancelled, its completion handler forces the process to end with code -33.
			DisconnectFromDriver();
			Close();
			Application.Exit();
			m_backgroundworker = new BackgroundWorker();
			m_backgroundworker.DoWork += new DoWorkEventHandler(DoWork);
			m_backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
			m_backgroundworker.RunWorkerAsync();
		}

		/// <summary>
		/// This function sets the Form visible property to false
		/// </summary>
		protected virtual void HideForm()
		{
			Hide();
		}

		/// <summary>
		/// This function sets the Form visible property to true
		/// </summary>
		protected virtual void ShowForm()
		{
			ShowMainForm(m_blModal);
		}
        #endregion protected methods

        #region private methods
		private void InitLogging()
		{
			string logpath = null;
			string strFilter = null;
			bool blLog = true;
			bool blOverwrite = false;
			bool blDebug = false;

			// In the designer, setting up logging again deadlocks the process, so it is skipped.
			if (GetService(typeof(System.ComponentModel.Design.IDesignerHost)) != null)
			{
				// If it is ComponentModel.Design.IDesignerHost, it's running in the 
				// designer. Re-initializing Logging in the designer causes Logging to
				// deadlock the process, so keep out.
				return;
			}

			ArrayList filter = new ArrayList();

			string strArguments = Environment.GetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS");
			// When GARTEDOR_OSSERVICESARGUMENTS is set, none of the UI_LOG variables are read and
			// logging is not set up here.
			if(String.IsNullOrEmpty(strArguments))
			{
				logpath = Environment.GetEnvironmentVariable("UI_LOGPATH");
				if (logpath == null)
				{
					return;
				}
				// The file name is added with no separator, so UI_LOGPATH must end with a path
				// separator. For example, "C:\logs\" becomes "C:\logs\twaingui.log".
				logpath += "twaingui.log";


				string strOverwrite = Environment.GetEnvironmentVariable("UI_LOGOVERWRITE");
				// Only "1" turns overwrite on; any other value, or none, appends.
				switch (strOverwrite)
				{
					case null:
					case "0":
					default:
						blOverwrite = false;
						break;

					case "1":
						blOverwrite = true;
						break;
				}

				strFilter = Environment.GetEnvironmentVariable("UI_LOGFILTER");
				if ((strFilter != null) && (strFilter != String.Empty))
				{
					// Filters are separated by spaces. "tasks" expands to the three task
					// namespaces, and any other word is added as given.
					string[] strArray = strFilter.Split(' ');
					if (strArray != null)
					{
						foreach (string str in strArray)
						{
							switch (str.ToLowerInvariant())
							{
								case "tasks":
									filter.Add("Velneto.LorsaTix.OS.XmlTaskInterface");
									filter.Add("Velneto.LorsaTix.UI.DriverForms.TaskInDispatcher");
									filter.Add("Velneto.LorsaTix.UI.DriverForms.TaskOutDispatcher");
									break;

								default:
									filter.Add(str);
									break;
							}
						}
					}
				}

				string strDebug = Environment.GetEnvironmentVariable("UI_LOGDEBUG");
				switch (strDebug)
				{
					case null:
					case "0":
					default:
						blDebug = false;
						break;

					case "1":
						blDebug = true;
						break;
				}

				string strFlush = Environment.GetEnvironmentVariable("UI_LOGFLUSH");
				// Only "2" passes false as the last argument to Log.Setup; every other value
				// passes true.
				switch (strFlush)
				{
					case null:
					default:
					case "0":
					case "1":
						blLog = true;
						break;

					case "2":
						blLog = false;
						break;
				}

				Log.Setup(logpath, blOverwrite, filter, blDebug, blLog);
				Log.WriteDebugMessage(
					"\n" + 
					"Logging Environment Variables: \n" +
					"\tPath: " + logpath + "\n" +
					"\tOverwrite: " + blOverwrite + "\n" +
					"\tFilters: " + strFilter + "\n" +
					"\tDebug: " + blDebug + "\n" +
					"\tFlush: " + blLog + "\n");
			}
		}

		private void DoWork(object a_objectSender, DoWorkEventArgs a_doworkeventargs)
		{
			BackgroundWorker worker = a_objectSender as BackgroundWorker;
			if (worker == null)
			{
				a_doworkeventargs.Result = -1;
				return;
			}
			// Result goes from 0 to 1 after the wait, so a completed run is non-zero and forces
			// the exit.
			a_doworkeventargs.Result = 0;
			Thread.Sleep(5000);
			a_doworkeventargs.Result = 1;
		}

		private void RunWorkerCompleted(object a_objectSender, RunWorkerCompletedEventArgs a_runworkercompletedeventargs)
		{
			if (a_runworkercompletedeventargs == null)
			{
				return;
			}
			if (a_runworkercompletedeventargs.Cancelled)
			{
				return;
			}
			// Result is -1 if the sender is not a BackgroundWorker, which also forces the exit.
			if (0 != (int)a_runworkercompletedeventargs.Result)
			{
				Log.WriteMessage("VERY BAD: APP DIDN'T CLOSE, SO FORCE IT!!!");
				System.Environment.Exit(-33);
			}
		}
        #endregion private methods

        #region protected properties
		/// <summary>
		/// This property is used to find out what connection the driver requires to
		/// connect to the driver process.
		/// </summary>
		protected DriverConnection RequiredDriverConnections
		{
			get
			{
				return m_driverconnectionRequired;
			}
			set
			{
				m_driverconnectionRequired = value;
			}
		}

		/// <summary>
		/// This property is used to find out what Task is responsible for ReportStatusing
		/// the main UI form visible.
		/// </summary>
		protected long MakeVisibleTask
		{
			get
			{
				return m_lTaskMakeVisible;
			}
			set
			{
				m_lTaskMakeVisible = value;
			}
		}

		/// <summary>
		/// This property is used to find out what Task is responsible for sending
		/// the main UI form the Ready signal.
		/// </summary>
		protected long UiReady
		{
			get
			{
				return m_lTaskUIReady;
			}
			set
			{
				m_lTaskUIReady = value;
			}
		}
		/// <summary>
		/// This property is used to find out whether or not UIMode
		/// </summary>
		protected string UIMode
		{
			get
			{
				return m_strUIMode;
			}
			set
			{
				m_strUIMode = value;
			}
		}
		#endregion protected properties

        #region private data
		private DriverConnection m_driverconnectionRequired;
        private long m_lTaskMakeVisible = OsXmlTaskInterface.Task.INVALID_TASK_ID;
        private long m_lTaskUIReady = OsXmlTaskInterface.Task.INVALID_TASK_ID;
		private bool m_blModal;
		private string m_strUIMode;
		private bool m_blDriverWantsUsShown;
        private string m_strLogData;
        private string m_strLogType;
        private System.Collections.Concurrent.ConcurrentQueue<string[]> m_concurrentqueueLog = new System.Collections.Concurrent.ConcurrentQueue<string[]>();
        private Image m_image;
        private BackgroundWorker m_backgroundworker;
        #endregion private data
        #region private delegates
        private delegate void ExecuteTaskDelegate(OsXmlTaskInterface.Task a_task);
        #endregion private delegates
	}
}
