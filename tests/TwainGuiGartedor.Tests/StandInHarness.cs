using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor;
using Velneto.LorsaTix.UI.DriverForms;
using Task = Velneto.LorsaTix.OS.XmlTaskInterface.Task;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// Runs the real MainForm in the test process against the stand-in driver, started as a separate
	/// process with a fresh work directory: the UI is set up as Program.Main sets it up, on an STA
	/// thread with its own message loop. The constructor returns once the main window is shown;
	/// Dispose ends the UI thread and the stand-in, so that harnesses can run one after another.
	/// </summary>
	public sealed class StandInHarness : IDisposable
	{
		/// <summary>The options block Program.Main passes to OsCfg.OsServicesStart</summary>
		public const string DefaultArguments = "<arguments>\n\t<uniquename>ui</uniquename>\n\t<entity>apputility</entity>\n\t<loglevel>0</loglevel>\n</arguments>";

		/// <summary>Starts the stand-in (uicreate with a_strUiMode), then MainForm; waits until the main window is shown and the driver told so</summary>
		public StandInHarness(string a_strUiMode = "setup")
		{
			m_afieldinfoLabels = typeof(MessageBoxForm).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(fieldinfo => fieldinfo.FieldType == typeof(string)).ToArray();
			m_aobjectLabels = m_afieldinfoLabels.Select(fieldinfo => fieldinfo.GetValue(null)).ToArray();
			// Mono's file dialog opens in the folder remembered in ~/.mono/mwf_config and takes no file
			// name once that folder is gone (a test's work directory): each harness starts without it.
			typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("RemoveClassValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });
			WorkDirectory = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(WorkDirectory);
			m_process = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + StandInExe() + "\" --noui --port 0 --work \"" + WorkDirectory + "\" --uimode " + a_strUiMode)
				{ UseShellExecute = false, RedirectStandardOutput = true } };
			ManualResetEvent manualreseteventPort = new ManualResetEvent(false);
			string strPort = null;
			try
			{
				m_process.Start();
				StreamReader streamreader = m_process.StandardOutput;
				// A plain thread reads the output to its end: Mono's asynchronous line reader keeps a
				// pool thread spinning once the process has ended.
				new Thread(() =>
				{
					const string strListening = "stand-in: listening on 127.0.0.1:";
					for (string strLine; (strLine = streamreader.ReadLine()) != null; )
					{
						if (strLine.StartsWith(strListening) && strPort == null)
						{
							strPort = new string(strLine.Substring(strListening.Length).TakeWhile(char.IsDigit).ToArray());
							manualreseteventPort.Set();
						}
					}
				}) { IsBackground = true }.Start();
				if (!manualreseteventPort.WaitOne(60000)) throw new TimeoutException("the stand-in reported no port");
				StartServices(strPort, WorkDirectory);
				ManualResetEvent manualreseteventRun = new ManualResetEvent(false);
				m_thread = new Thread(() =>
				{
					try
					{
						// Mono posts the quit of Application.Exit/ExitThread to the context's main form, or
						// else to a window of the first UI thread of the process: a hidden form of this
						// thread, made the context's main form once the loop runs, takes it here.
						Form formQuit = new Form();
						IntPtr intptr = formQuit.Handle;
						Form = new MainForm();
						Form.Run();
						manualreseteventRun.Set();
						Form.BeginInvoke((MethodInvoker)delegate { m_applicationcontext.MainForm = formQuit; });
						Application.Run(m_applicationcontext);
					}
					catch (Exception exception) { m_exceptionRun = exception; }
					finally { Unhook(); manualreseteventRun.Set(); }
				}) { IsBackground = true };
				m_thread.SetApartmentState(ApartmentState.STA);
				m_thread.Start();
				manualreseteventRun.WaitOne(20000);
				if (m_exceptionRun != null) throw new Exception("MainForm.Run failed", m_exceptionRun);
				// The window is shown before its uivisible reaches the driver: a test counts the requests after both.
				WaitFor(() => Form.Visible && Sent("uivisible").Count > 0, 20000, "main window shown");
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>Points OsCfg at the driver on 127.0.0.1:a_strPort, logging to a_strWork/logs/twaingui.log (UI_LOGPATH a_strWork/logs/ui/), as the stand-in does for the program</summary>
		public static void StartServices(string a_strPort, string a_strWork)
		{
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS", "<arguments><taskaddress>127.0.0.1</taskaddress><taskport>" + a_strPort +
				"</taskport><logpath>" + Path.Combine(a_strWork, "logs", "twaingui.log") + "</logpath><loglevel>1</loglevel></arguments>");
			Environment.SetEnvironmentVariable("GARTEDOR_USERDIRECTORY", Path.Combine(a_strWork, "user"));
			Environment.SetEnvironmentVariable("UI_LOGPATH", Path.Combine(a_strWork, "logs", "ui") + Path.DirectorySeparatorChar);
			OsCfg.OsServicesStart(DefaultArguments);
		}

		/// <summary>The stand-in's work directory (logs/, user/, profiles/)</summary>
		public string WorkDirectory { get; private set; }

		/// <summary>The running main form (touch it only through Invoke)</summary>
		public MainForm Form { get; private set; }

		/// <summary>Runs a_func on the UI thread and returns its result</summary>
		public T Invoke<T>(Func<T> a_func) { return (T)Form.Invoke(a_func); }

		/// <summary>Runs a_action on the UI thread</summary>
		public void Invoke(Action a_action) { Form.Invoke(a_action); }

		/// <summary>Waits until a_func, run on the UI thread, is true; throws TimeoutException naming a_strWhat.
		/// The time given is doubled: a loaded machine runs Mono's forms much slower.</summary>
		public void WaitFor(Func<bool> a_func, int a_iTimeoutMs = 20000, string a_strWhat = "condition")
		{
			for (Stopwatch stopwatch = Stopwatch.StartNew(); !Invoke(a_func); Thread.Sleep(50))
			{
				if (stopwatch.ElapsedMilliseconds > 2 * a_iTimeoutMs) throw new TimeoutException("waited in vain for " + a_strWhat);
			}
		}

		/// <summary>A private field of MainForm (or of its bases) by name</summary>
		public T Field<T>(string a_strName) { return Field<T>(Form, a_strName); }

		/// <summary>A private field of a_object (or of its bases) by name</summary>
		public static T Field<T>(object a_object, string a_strName)
		{
			for (Type type = a_object.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo fieldinfo = type.GetField(a_strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (fieldinfo != null) return (T)fieldinfo.GetValue(a_object);
			}
			throw new MissingFieldException(a_object.GetType().Name, a_strName);
		}

		/// <summary>a_control and all the controls within it</summary>
		public static IEnumerable<Control> All(Control a_control) { return a_control.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control))); }

		/// <summary>The value of a_command's argument a_strName (null if it has none)</summary>
		public static string Arg(Command a_command, string a_strName) { return a_command.Arguments.Cast<Argument>().Where(argument => argument.Name == a_strName).Select(argument => argument.Value).FirstOrDefault(); }

		/// <summary>
		/// Clicks the button in field a_strName as the user does: PerformClick, posted to the UI
		/// thread; returns once the click has been handled or a modal window it opened is running
		/// </summary>
		public void Click(string a_strName) { Post(Field<Button>(a_strName).PerformClick); }

		/// <summary>Posts a user's action to the UI thread; returns once it has run or a modal window it opened is running</summary>
		public void Post(Action a_action)
		{
			Form.BeginInvoke(a_action);
			Invoke(() => { });
		}

		/// <summary>
		/// Clicks a_control with the mouse as the user does: the X server sends the click (xdotool).
		/// The pointer leaves the last control first, so that its tool tip is gone.
		/// </summary>
		public void MouseClick(Control a_control)
		{
			System.Drawing.Point point = Invoke(() => a_control.PointToScreen(new System.Drawing.Point(a_control.Width / 4, a_control.Height / 2)));
			XDoTool("mousemove --sync 0 0 sleep 0.3 mousemove --sync " + point.X + " " + point.Y + " click 1");
		}

		/// <summary>Presses keys (xdotool key names: "End", "BackSpace", "6", "Tab") as the user does, on the focused control</summary>
		public void Keys(params string[] a_astrKeys) { XDoTool("key --delay 50 " + string.Join(" ", a_astrKeys)); }

		/// <summary>Clicks into the numeric box a_strField, selects its text and types a_strText over it, as the user does</summary>
		public void TypeInto(string a_strField, string a_strText)
		{
			MouseClick(Field<Control>(a_strField));
			WaitFor(() => Field<Control>(a_strField).ContainsFocus, 10000, a_strField + " focused");
			Keys(new[] { "Home", "shift+End" }.Concat(a_strText.Select(ch => ch == '.' ? "period" : ch == ',' ? "comma" : ch.ToString())).ToArray());
		}

		private static void XDoTool(string a_strArguments)
		{
			using (Process process = Process.Start(new ProcessStartInfo("xdotool", a_strArguments) { UseShellExecute = false }))
			{
				process.WaitForExit();
			}
		}

		/// <summary>Waits for a visible form of type T (that a_func accepts) and returns it</summary>
		public T Dialog<T>(Func<T, bool> a_func = null) where T : Form
		{
			T form = null;
			WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(formOpen => formOpen.Visible && (a_func == null || a_func(formOpen)))) != null, 10000, typeof(T).Name);
			return form;
		}

		/// <summary>Answers the driver's message box with a_dialogresult once it is shown; returns its text</summary>
		public string Answer(DialogResult a_dialogresult)
		{
			MessageBoxForm messageboxform = Dialog<MessageBoxForm>();
			string str = Invoke(() => Field<Label>(messageboxform, "labelText").Text);
			Post(Invoke(() => All(messageboxform).OfType<Button>().First(button => button.Visible && button.DialogResult == a_dialogresult)).PerformClick);
			WaitFor(() => !messageboxform.Visible, 10000, "message box closed");
			return str;
		}

		/// <summary>The tasks that reached the stand-in so far, in order (from its logs/trace.log)</summary>
		public List<Task> Requests()
		{
			const string strIn = "Connections+Reader: in: ";
			return ReadShared(Path.Combine(WorkDirectory, "logs", "trace.log")).Split('\n').Where(str => str.Contains(strIn))
				.Select(str => XmlInterface.ParseXmlTask(str.Substring(str.IndexOf(strIn) + strIn.Length).Trim())).ToList();
		}

		/// <summary>The commands named a_strName that reached the stand-in so far</summary>
		public List<Command> Sent(string a_strName) { return Requests().SelectMany(task => task.Commands.Cast<Command>()).Where(command => command.Name == a_strName).ToList(); }

		/// <summary>The setvalue requests that reached the stand-in so far, as id=value</summary>
		public string[] SetValues() { return Sent("setvalue").SelectMany(Pairs).ToArray(); }

		/// <summary>The arguments of a_command taken in pairs, as value1=value2</summary>
		public static string[] Pairs(Command a_command)
		{
			Argument[] aargument = a_command.Arguments.Cast<Argument>().ToArray();
			return Enumerable.Range(0, aargument.Length / 2).Select(ii => aargument[2 * ii].Value + "=" + aargument[2 * ii + 1].Value).ToArray();
		}

		/// <summary>The UI's log (logs/twaingui.log) so far</summary>
		public string UiLog() { return ReadShared(Path.Combine(WorkDirectory, "logs", "twaingui.log")); }

		/// <summary>Ends the UI thread (closing the driver connections) and the stand-in</summary>
		public void Dispose()
		{
			if (m_thread != null && m_thread.IsAlive)
			{
				try
				{
					// A dialog that a failed test left open is closed first, so that the loop can end.
					for (Stopwatch stopwatch = Stopwatch.StartNew(); stopwatch.ElapsedMilliseconds < 10000 && Invoke(() => CloseDialogs()); Thread.Sleep(100)) { }
					Form.BeginInvoke((MethodInvoker)delegate
					{
						typeof(DriverFormBase).GetMethod("DisconnectFromDriver", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, null);
						Form.Close();
						Form.Dispose();
						Application.ExitThread();
					});
				}
				catch (Exception exception) when (exception is InvalidOperationException || exception is NullReferenceException) { }
				m_thread.Join(10000);
			}
			if (!m_process.WaitForExit(10000)) m_process.Kill();
			m_process.Dispose();
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS", null);
			Environment.SetEnvironmentVariable("GARTEDOR_USERDIRECTORY", null);
			// The driver's texts of the message box buttons are static: the next test starts without them.
			for (int ii = 0; ii < m_afieldinfoLabels.Length; ii++) m_afieldinfoLabels[ii].SetValue(null, m_aobjectLabels[ii]);
		}

		/// <summary>Closes the visible forms of the UI thread other than the main form; true while there were any</summary>
		private bool CloseDialogs()
		{
			Form[] aform = Application.OpenForms.Cast<Form>().Where(form => form != Form && !form.InvokeRequired && form.Visible && !form.IsDisposed).ToArray();
			foreach (Form form in aform) form.Close();
			return aform.Length != 0;
		}

		/// <summary>
		/// UIExit leaves a worker whose completion calls Environment.Exit(-33) after 5 s; once the
		/// UI thread's loop has ended, its completion handler is taken off so that the test process lives on
		/// </summary>
		private void Unhook()
		{
			BackgroundWorker backgroundworker = (Form == null) ? null : Field<BackgroundWorker>("m_backgroundworker");
			if (backgroundworker == null) return;
			MethodInfo methodinfo = typeof(DriverFormMain).GetMethod("RunWorkerCompleted", BindingFlags.Instance | BindingFlags.NonPublic);
			backgroundworker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), Form, methodinfo);
		}

		/// <summary>DriverStandIn.exe of this configuration, in the first parent directory of the test assembly holding stubs/</summary>
		private static string StandInExe()
		{
			DirectoryInfo directoryinfoBase = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string strConfiguration = directoryinfoBase.Parent.Name;
			for (DirectoryInfo directoryinfo = directoryinfoBase; directoryinfo != null; directoryinfo = directoryinfo.Parent)
			{
				string str = Path.Combine(directoryinfo.FullName, "stubs", "DriverStandIn", "bin", strConfiguration, "net48", "DriverStandIn.exe");
				if (File.Exists(str)) return str;
			}
			throw new FileNotFoundException("DriverStandIn.exe not found above " + directoryinfoBase.FullName);
		}

		private static string ReadShared(string a_strPath)
		{
			if (!File.Exists(a_strPath)) return "";
			using (StreamReader streamreader = new StreamReader(new FileStream(a_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
			{
				return streamreader.ReadToEnd();
			}
		}

		private readonly Process m_process;
		private Thread m_thread;
		private readonly ApplicationContext m_applicationcontext = new ApplicationContext();
		private Exception m_exceptionRun;
		private readonly FieldInfo[] m_afieldinfoLabels;
		private readonly object[] m_aobjectLabels;
	}
}
