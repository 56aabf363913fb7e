/*
 * Runs a driver form against a loopback TCP listener that acts as the driver, and checks the
 * traffic both ways. StartForm builds and runs a TestForm on its own STA thread with a message
 * loop, while the test thread accepts the form's connections. Next reads the tasks the form sends
 * on task-out, and Send writes tasks to the form on task-in. Until, Find and OpenMessageBox poll
 * the form's state through Invoke, so every control is touched only on its own thread. Dispose
 * disconnects, closes the form and ends that thread's loop.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;
using Task = Velneto.LorsaTix.OS.XmlTaskInterface.Task;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// A driver form against a loopback peer that plays the driver: the form runs on an STA
	/// thread with its message loop, the peer reads what the form sends on task-out and writes
	/// tasks on task-in.
	/// </summary>
	public class DriverFormBaseTests : IDisposable
	{
		/// <summary>
		/// A form as the designer builds one: a mapped check box whose SettingChanged goes to
		/// the base handler, and a preview control.
		/// </summary>
		private class TestForm : DriverFormMain
		{
			/// <summary>
			/// Mapped in the constructor to the "duplex" setting and the "duplexlabel" label, so
			/// reports for that id reach it and user clicks go back as setvalue.
			/// </summary>
			public readonly TestCheckBox m_checkbox = new TestCheckBox();
			public readonly DriverPreviewControl m_preview = new DriverPreviewControl();
			/// <summary>
			/// TaskComplete runs on the form's thread and adds "id status" here, for example "5
			/// success"; the test thread waits on it with TryTake and a timeout.
			/// </summary>
			public readonly BlockingCollection<string> m_completed = new BlockingCollection<string>();

			public TestForm()
			{
				// These three connections are the three sockets StartForm accepts: task-out, then
				// data-in, then task-in.
				RequiredDriverConnections = DriverConnection.TaskOut | DriverConnection.TaskIn | DriverConnection.DataIn;
				m_checkbox.SettingName = "duplex";
				m_checkbox.LabelName = "duplexlabel";
				m_checkbox.ValueForChecked = "on";
				m_checkbox.ValueForUnchecked = "off";
				// The base SettingChanged handler turns a user change of the box into the setvalue
				// task that ReportsReachTheMappedControls... expects.
				m_checkbox.SettingChanged += new SettingChangedEventHandler(SettingChanged);
				Controls.Add(m_checkbox);
				Controls.Add(m_preview);
			}

			/// <summary>
			/// Calls the base first, so the form keeps its own completion handling before the test
			/// sees the status.
			/// </summary>
			protected override void TaskComplete(long a_lTaskId, string a_strStatus)
			{
				base.TaskComplete(a_lTaskId, a_strStatus);
				m_completed.Add(a_lTaskId + " " + a_strStatus);
			}

			/// <summary>
			/// Must be called on the form's thread, which is why the tests reach it through Invoke;
			/// the returned id is the one a reply has to carry.
			/// </summary>
			public long Scan() { return RequestScan(); }
			public void Disconnect() { DisconnectFromDriver(); }
		}

		private class TestCheckBox : DriverCheckBox
		{
			/// <summary>
			/// OnClick is protected, so this wrapper lets a test click the box as a user would,
			/// toggling Checked.
			/// </summary>
			public void UserClick() { OnClick(EventArgs.Empty); }
		}

		/// <summary>
		/// Port 0 lets the system choose a free port; the tests read it back from LocalEndpoint.
		/// </summary>
		private readonly TcpListener m_tcplistener = new TcpListener(IPAddress.Loopback, 0);
		private Socket m_socketTaskOut;
		private Socket m_socketTaskIn;
		/// <summary>
		/// Shared by every Next() call on task-out, because bytes past one complete task stay here
		/// for the next read.
		/// </summary>
		private readonly StringBuilder m_stringbuilderTaskOut = new StringBuilder();
		private TestForm m_form;
		/// <summary>
		/// Set on the form's thread when Run throws, then read by the test thread only after the
		/// run event is set.
		/// </summary>
		private Exception m_exceptionRun;

		public void Dispose()
		{
			if (m_form != null)
			{
				// Runs on the form's thread. ExitThread ends the Application.Run that StartForm
				// left running, and with it the STA thread.
				m_form.Invoke((MethodInvoker)delegate { m_form.Disconnect(); m_form.Close(); Application.ExitThread(); });
			}
			m_tcplistener.Stop();
			// Cleared so that one test's port does not reach the next.
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS", null);
		}

		/// <summary>
		/// Points the UI at a_iPort and runs a TestForm (Run, then the message loop) on an STA
		/// thread; returns once Run has returned or thrown.
		/// </summary>
		private void StartForm(int a_iPort, bool a_blAccept)
		{
			// The port reaches the UI through this environment variable, set before OS services
			// start.
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS",
				"<arguments><taskaddress>127.0.0.1</taskaddress><taskport>" + a_iPort + "</taskport></arguments>");
			OsCfg.OsServicesStart("<arguments/>");
			ManualResetEvent manualreseteventRun = new ManualResetEvent(false);
			// Run is called before Application.Run, so a connection failure is caught and stored.
			// The loop then starts, so later Invoke calls still have a thread to run on, even
			// after a failed Run.
			Thread thread = new Thread(delegate ()
			{
				m_form = new TestForm();
				try { m_form.Run(); }
				catch (Exception exception) { m_exceptionRun = exception; }
				manualreseteventRun.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			// Background, so a form that never closes does not keep the test process alive.
			thread.IsBackground = true;
			thread.Start();
			if (a_blAccept)
			{
				// ConnectToDriver opens task-out, then data-in, then task-in.
				m_socketTaskOut = Accept(null);
				// The data-in socket is only checked for its handshake and then never used.
				Accept("datain");
				m_socketTaskIn = Accept("taskin");
			}
			// The event is awaited only after the sockets are accepted. Run's connecting happens
			// on the other thread while this thread takes the sockets. Ten seconds without Run
			// ending fails the test.
			Assert.True(manualreseteventRun.WaitOne(10000));
		}

		private Socket Accept(string a_strSocketType)
		{
			Socket socket = m_tcplistener.AcceptSocket();
			// A form that falls silent makes Receive throw after 10 s, so the test fails instead
			// of hanging.
			socket.ReceiveTimeout = 10000;
			if (a_strSocketType != null)
			{
				// Every socket except the first opens with a getsocket task naming its type, such
				// as "getsocket sockettype=taskin;".
				Assert.Equal("getsocket sockettype=" + a_strSocketType + ";", Text(Next(socket, new StringBuilder())));
			}
			return socket;
		}

		private Task Next()
		{
			return Next(m_socketTaskOut, m_stringbuilderTaskOut);
		}

		/// <summary>
		/// Reads the next task the UI sends on a_socket.
		/// </summary>
		private static Task Next(Socket a_socket, StringBuilder a_stringbuilder)
		{
			byte[] abBuffer = new byte[4096];
			string strXml;
			// Reads until ExtractXmlTask can take one whole task from the builder. A task split
			// over several receives is joined here first.
			while ((strXml = XmlInterface.ExtractXmlTask(a_stringbuilder)) == null)
			{
				int iRead = a_socket.Receive(abBuffer);
				// Zero bytes means the form closed the socket before a whole task arrived.
				Assert.NotEqual(0, iRead);
				a_stringbuilder.Append(Encoding.UTF8.GetString(abBuffer, 0, iRead));
			}
			return XmlInterface.ParseXmlTask(strXml);
		}

		/// <summary>
		/// The task's commands as "name a=v;b=v;" lines.
		/// </summary>
		private static string Text(Task a_task)
		{
			StringBuilder stringbuilder = new StringBuilder();
			foreach (Command command in a_task.Commands)
			{
				// A command with no arguments gives only its name and a space, as in "requestscan
				// ". Several commands are joined with no separator.
				stringbuilder.Append(command.Name + " ");
				foreach (Argument argument in command.Arguments)
				{
					stringbuilder.Append(argument.Name + "=" + argument.Value + ";");
				}
			}
			return stringbuilder.ToString();
		}

		/// <summary>
		/// Sends the UI a task with one command; a_astrArguments are name, value pairs.
		/// </summary>
		private void Send(long a_lReplyId, string a_strCommand, params string[] a_astrArguments)
		{
			ArrayList arraylistArguments = new ArrayList();
			// Arguments come in name, value order. An odd count fails on the last name with an
			// index out of range.
			for (int ii = 0; ii < a_astrArguments.Length; ii += 2)
			{
				arraylistArguments.Add(new Argument(a_astrArguments[ii], a_astrArguments[ii + 1]));
			}
			// The tests pass reply id 0 for reports nobody asked for, and the id from Scan for a
			// reply.
			Task task = new Task(1000, a_lReplyId);
			task.Commands.Add(new Command(a_strCommand, arraylistArguments));
			m_socketTaskIn.Send(Encoding.UTF8.GetBytes(XmlInterface.ConstructXmlTask(task)));
		}

		/// <summary>
		/// Runs a_func on the form's thread until it gives something else than null or false.
		/// </summary>
		private T Until<T>(Func<T> a_func)
		{
			// 200 tries 50 ms apart is about ten seconds before the TimeoutException.
			for (int ii = 0; ii < 200; ii++)
			{
				// Invoke runs a_func on the form's thread, since controls and OpenForms belong to
				// it.
				T t = (T)m_form.Invoke(a_func);
				// Accepts any non-null value except a boxed false. A bool condition ends on true,
				// and a lookup ends on the first object found.
				if ((t != null) && !t.Equals(false))
				{
					return t;
				}
				Thread.Sleep(50);
			}
			throw new TimeoutException();
		}

		private static Control Find(Control a_control, Func<Control, bool> a_func)
		{
			foreach (Control control in a_control.Controls)
			{
				// Depth first: a child is tested before its own children, and the first match in
				// control order wins.
				Control controlFound = a_func(control) ? control : Find(control, a_func);
				if (controlFound != null)
				{
					return controlFound;
				}
			}
			return null;
		}

		private static Form OpenMessageBox()
		{
			// Application.OpenForms is read here; callers run this through Until, which keeps it
			// on the form's thread.
			foreach (Form form in Application.OpenForms)
			{
				if (form is MessageBoxForm)
				{
					return form;
				}
			}
			return null;
		}

		private void StartConnected()
		{
			m_tcplistener.Start();
			StartForm(((IPEndPoint)m_tcplistener.LocalEndpoint).Port, true);
			Assert.Null(m_exceptionRun);
			// The connection steps run inside Run, so the flag is already set when StartForm
			// returns.
			Assert.True(DriverFormBase.ConnectedToDriver);
			// The first three tasks after connecting are a support query, a language fetch, and a
			// value fetch that includes the check box's label id. Contains is used because that
			// last fetch may list more ids.
			Assert.Equal("querysupport ", Text(Next()));
			Assert.Equal("getvalues id=language;", Text(Next()));
			Assert.Contains("id=duplexlabel;", Text(Next()));
		}

		[Fact]
		public void RequestGoesOutAsItsTaskAndTheReplyReachesTaskCompleteWithItsStatus()
		{
			StartConnected();
			long lTaskId = (long)m_form.Invoke(new Func<long>(m_form.Scan));

			Task task = Next();
			Assert.Equal(lTaskId, task.Id);
			Assert.Equal("requestscan ", Text(task));
			// The reply carries the scan's task id as its reply id, which is how it reaches
			// TaskComplete with that id.
			Send(lTaskId, "reportstatus", "status", "success");
			string strCompleted;
			Assert.True(m_form.m_completed.TryTake(out strCompleted, 10000));
			Assert.Equal(lTaskId + " success", strCompleted);
		}

		[Fact]
		public void ReportsReachTheMappedControlsAndAUserChangeGoesBackAsSetValue()
		{
			StartConnected();
			// Shown first, because a control's Visible stays false until its form is shown; the
			// access checks below need it.
			m_form.Invoke((MethodInvoker)delegate { m_form.Show(); });

			Send(0, "reportvalues", "id", "duplex", "value", "on", "text", "On");
			// "on" is the box's ValueForChecked, so the report checks it. The click then unchecks
			// it and sends ValueForUnchecked, "off".
			Until(() => m_form.m_checkbox.Checked);
			m_form.Invoke((MethodInvoker)delegate { m_form.m_checkbox.UserClick(); });
			Assert.Equal("setvalue id=duplex;value=off;", Text(Next()));

			Send(0, "reportaccesses", "id", "duplex", "access", "disabled");
			// "disabled" leaves the box visible but not enabled; "undefined" hides it.
			Until(() => !m_form.m_checkbox.Enabled);
			Assert.True(m_form.m_checkbox.Visible);
			Send(0, "reportaccesses", "id", "duplex", "access", "undefined");
			Until(() => !m_form.m_checkbox.Visible);

			// Two windows side by side, each 1200 by 600 from x 0 and x 1200. The preview selects
			// the first one listed.
			Send(0, "reportwindows", "window", "a", "imageoffsetx", "0", "imageoffsety", "0", "imagewidth", "1200", "imageheight", "600",
				"window", "b", "imageoffsetx", "1200", "imageoffsety", "0", "imagewidth", "1200", "imageheight", "600");
			Assert.Equal("a", Until(() => m_form.m_preview.CurrentSelection));
			m_form.Invoke((MethodInvoker)delegate { m_form.m_preview.SetSelectFrame("b"); });
			Assert.Equal("b", m_form.m_preview.CurrentSelection);
		}

		[Fact]
		public void DriverMessageShowsInTheMessageBoxAndTheUsersButtonGoesBackUnlessCleared()
		{
			StartConnected();

			// messagetimeout is given empty here. The second messageshow below leaves it out.
			Send(0, "messageshow", "messagetype", "question", "text", "Replace the profile?", "buttons", "yesno", "messagetimeout", "");
			Form form = Until(OpenMessageBox);
			Assert.NotNull(Until(() => Find(form, control => (control is Label) && (control.Text == "Replace the profile?"))));
			// Only the visible "yes" button is clicked; the box may hold other buttons that are
			// not shown.
			m_form.Invoke((MethodInvoker)delegate { ((Button)Find(form, control => (control is Button) && control.Visible && (control.Text == "yes"))).PerformClick(); });
			Assert.Equal("dialogcleared dialogtype=question;button=yes;", Text(Next()));

			Send(0, "messageshow", "messagetype", "warning", "text", "Lamp is warming up", "buttons", "yesno");
			Until(OpenMessageBox);
			// A cleared message sends nothing back. The next task on task-out is the requestscan
			// below, not a dialogcleared.
			Send(0, "messageclear", "messagetype", "warning");
			Until(() => OpenMessageBox() == null);
			m_form.Invoke(new Func<long>(m_form.Scan));
			Assert.Equal("requestscan ", Text(Next()));
		}

		[Fact]
		public void ConnectionFailsCleanlyWhenNothingListens()
		{
			// Starting and stopping the listener gives a port that was free just now and that
			// nothing listens on.
			m_tcplistener.Start();
			int iPort = ((IPEndPoint)m_tcplistener.LocalEndpoint).Port;
			m_tcplistener.Stop();
			StartForm(iPort, false);

			Assert.Equal("Unable to connect to driver, exiting...", m_exceptionRun.Message);
			Assert.False(DriverFormBase.ConnectedToDriver);
			// Scan must still run on a form that never connected; an exception here would come
			// back through Invoke and fail the test.
			m_form.Invoke(new Func<long>(m_form.Scan));
		}
	}
}
