// DriverStandIn: a plain stand-in for the scanner driver and the scanner, the hosts the UI
// (TwainGuiGartedor) talks to and that this project does not have. It plays the driver's part of
// the task protocol only as far as the UI needs to run: it listens on
// 127.0.0.1, starts the UI, accepts the UI's three sockets, opens the UI with uicreate and answers
// each request from a small settings table (settings.txt beside it), from profile files and from
// log files. It is not a scanner: previews are drawings, scans are a progress dialog over a few
// pages, and there is no imaging, firmware or device logic.
//
// Usage: mono DriverStandIn.exe [--port N] [--ui PATH] [--uimode MODE] [--settings FILE] [--work DIR] [--noui] [--fail] [--table LINE]...
//   --port      port to listen on, 0 (default) = any free port
//   --ui        TwainGuiGartedor.exe to start (default: src/bin/Debug/net48/TwainGuiGartedor.exe of the
//               repository the stand-in lies in)
//   --uimode    uimode of the uicreate sent once the UI is ready (default setup)
//   --settings  the settings table (default settings.txt beside the stand-in)
//   --work      writable directory for the UI's user directory, profiles and logs
//               (default <temp>/DriverStandIn)
//   --noui      start no UI; wait for a client to connect (for tests)
//   --fail      the next diagnostic run, calibration or firmware download fails
//   --table     a line read after the settings table's own (e.g. "inquiry modelname i1320",
//               "undefined metertransport", "access serialnumber disabled"); may repeat
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Velneto.LorsaTix.OS.Logging;

namespace DriverStandIn
{
	internal static class Program
	{
		private static int Main(string[] a_astrArgs)
		{
			int iPort = 0;
			string strUi = null, strUiMode = "setup", strSettings = null, strWork = Path.Combine(Path.GetTempPath(), "DriverStandIn");
			bool blNoUi = false;
			string strBase = AppDomain.CurrentDomain.BaseDirectory;
			for (int ii = 0; ii < a_astrArgs.Length; ii++)
			{
				switch (a_astrArgs[ii])
				{
				case "--port": iPort = int.Parse(a_astrArgs[++ii]); break;
				case "--ui": strUi = Path.GetFullPath(a_astrArgs[++ii]); break;
				case "--uimode": strUiMode = a_astrArgs[++ii]; break;
				case "--settings": strSettings = Path.GetFullPath(a_astrArgs[++ii]); break;
				case "--work": strWork = Path.GetFullPath(a_astrArgs[++ii]); break;
				case "--noui": blNoUi = true; break;
				case "--fail": Diagnostics.FailNext = true; break;
				case "--table": SettingsTable.ExtraLines.Add(a_astrArgs[++ii]); break;
				default:
					Console.Error.WriteLine("usage: mono DriverStandIn.exe [--port N] [--ui PATH] [--uimode MODE] [--settings FILE] [--work DIR] [--noui] [--fail] [--table LINE]...");
					return 2;
				}
			}
			strSettings = strSettings ?? Path.Combine(strBase, "settings.txt");
			strUi = strUi ?? FindUi(strBase);
			string strUser = Path.Combine(strWork, "user");
			string strLogs = Path.Combine(strWork, "logs");
			Directory.CreateDirectory(Path.Combine(strUser, "profiles"));
			Directory.CreateDirectory(strLogs);
			// The stand-in's own log: every task in and out (reported to the UI as log type "trace").
			Log.Setup(Path.Combine(strLogs, "trace.log"), true, null, true, true);

			Connections connections = new Connections();
			Requests requests = new Requests(connections, new SettingsTable(strSettings), strWork, strUiMode);
			connections.TaskArrived = requests.Handle;
			iPort = connections.Listen(iPort);
			Console.WriteLine("stand-in: listening on 127.0.0.1:" + iPort + ", work directory " + strWork);
			new Thread(connections.AcceptAll) { IsBackground = true, Name = "accept" }.Start();

			if (blNoUi)
			{
				connections.Closed.WaitOne();
				return 0;
			}
			if (strUi == null || !File.Exists(strUi))
			{
				Console.Error.WriteLine("stand-in: UI not found (" + (strUi ?? "src/bin/Debug/net48/TwainGuiGartedor.exe") + "); give it with --ui");
				return 1;
			}
			ProcessStartInfo processstartinfo = new ProcessStartInfo("mono", "\"" + strUi + "\"");
			processstartinfo.UseShellExecute = false;
			processstartinfo.WorkingDirectory = Path.GetDirectoryName(strUi);
			processstartinfo.EnvironmentVariables["GARTEDOR_OSSERVICESARGUMENTS"] =
				"<arguments><taskaddress>127.0.0.1</taskaddress><taskport>" + iPort + "</taskport><logpath>" +
				Path.Combine(strLogs, "twaingui.log") + "</logpath><loglevel>1</loglevel></arguments>";
			processstartinfo.EnvironmentVariables["GARTEDOR_USERDIRECTORY"] = strUser;
			// The UI's log folder lies inside the log directory, so that what SaveLogsForm writes to
			// %UI_LOGPATH%..\ is packed with it.
			processstartinfo.EnvironmentVariables["UI_LOGPATH"] = Path.Combine(strLogs, "ui") + Path.DirectorySeparatorChar;
			Console.WriteLine("stand-in: starting mono " + strUi);
			using (Process process = Process.Start(processstartinfo))
			{
				process.WaitForExit();
				Console.WriteLine("stand-in: UI exited with " + process.ExitCode);
				return process.ExitCode;
			}
		}

		/// <summary>
		/// The built UI of the repository the stand-in lies in: src/bin/Debug/net48/TwainGuiGartedor.exe
		/// in the first parent directory that has it
		/// </summary>
		private static string FindUi(string a_strFrom)
		{
			for (DirectoryInfo directoryinfo = new DirectoryInfo(a_strFrom); directoryinfo != null; directoryinfo = directoryinfo.Parent)
			{
				string str = Path.Combine(directoryinfo.FullName, "src", "bin", "Debug", "net48", "TwainGuiGartedor.exe");
				if (File.Exists(str)) return str;
			}
			return null;
		}
	}
}
