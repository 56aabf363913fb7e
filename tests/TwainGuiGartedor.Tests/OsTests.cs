/*
 * Tests the OS layer: logging with class and debug filters, settings from the environment
 * overriding those passed to OsServicesStart, unit conversion, thread ids and failed socket
 * connects. Log and the environment variable are process-wide, so Dispose resets both after each
 * test.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	public class OsTests : IDisposable
	{
		private readonly string m_strDirectory = Path.Combine(Path.GetTempPath(), "gartedortests" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// Points Log at a file no test reads, so later tests never write into this test's
			// logs.
			Log.Setup(Path.Combine(m_strDirectory, "closed.log"), true, null, false, true);
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS", null);
		}

		[Fact]
		public void LogKeepsOnlyFilteredClassesAndDebugWhenAsked()
		{
			string strPath = Path.Combine(m_strDirectory, "filter.log");
			// Only messages from the XmlTaskInterface namespace are kept. The test's own message
			// is dropped, while the null-argument message that XmlInterface logs is kept.
			Log.Setup(strPath, true, new ArrayList { "Velneto.LorsaTix.OS.XmlTaskInterface" }, false, true);
			Log.WriteMessage("from the test");
			XmlInterface.ConstructXmlTask(null);
			Log.Setup(Path.Combine(m_strDirectory, "debug.log"), true, null, false, true);
			Log.WriteDebugMessage("hidden debug");
			Log.WriteMessage("shown");
			// The later check that "shown" is still in debug.log depends on this second setup of
			// the same file keeping its earlier text.
			Log.Setup(Path.Combine(m_strDirectory, "debug.log"), false, null, true, true);
			Log.WriteDebugMessage("shown debug");
			// Moving the log to another file before reading means the files are read after Log has
			// finished with them.
			Log.Setup(Path.Combine(m_strDirectory, "other.log"), true, null, false, true);

			string strFiltered = File.ReadAllText(strPath);
			Assert.Contains("Velneto.LorsaTix.OS.XmlTaskInterface.XmlInterface: Null argument: a_task", strFiltered);
			Assert.DoesNotContain("from the test", strFiltered);
			string strDebug = File.ReadAllText(Path.Combine(m_strDirectory, "debug.log"));
			Assert.DoesNotContain("hidden debug", strDebug);
			Assert.Contains("shown", strDebug);
			Assert.Contains("shown debug", strDebug);
		}

		[Fact]
		public void EnvironmentArgumentsOverrideDefaultsAndStartLogging()
		{
			string strLog = Path.Combine(m_strDirectory, "services.log");
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS",
				"<arguments><taskport>4242</taskport><logpath>" + strLog + "</logpath></arguments>");
			// The environment's taskport 4242 beats the argument's 1. The taskaddress comes from
			// the argument, since the environment block has none, and loglevel 0 drops debug
			// messages.
			OsCfg.OsServicesStart("<arguments><taskaddress>127.0.0.1</taskaddress><taskport>1</taskport><loglevel>0</loglevel></arguments>");
			Log.WriteMessage("started");
			Log.WriteDebugMessage("not at level 0");

			Assert.Equal("127.0.0.1", OsCfg.GetTaskAddress());
			Assert.Equal("4242", OsCfg.GetTaskPort());
			Log.Setup(Path.Combine(m_strDirectory, "other.log"), true, null, false, true);
			string strText = File.ReadAllText(strLog);
			Assert.Contains("started", strText);
			Assert.DoesNotContain("level 0", strText);
		}

		[Fact]
		public void UnitsConvertEachWay()
		{
			Assert.Equal(2.54, Units.Convert(Units.Unit.Inches, Units.Unit.Centimeters, 1, 200), 6);
			// 2400 twelve-hundredths of an inch is 2 inches, and 2 × 300 dpi gives 600 pixels.
			Assert.Equal(600.0, Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, 2400, 300), 6);
			Assert.Equal(2400.0, Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, 600, 300), 6);
		}

		[Fact]
		public void ThreadIdIsOneOfThisProcesssThreads()
		{
			// Linux-only: /proc/self/task lists the ids of this process's threads.
			Assert.True(Directory.Exists("/proc/self/task/" + OsThread.GetThreadId()));
		}

		[Fact]
		public void ConnectToClosedPortFailsCleanly()
		{
			// Binding port 0 and stopping yields a port that nothing is listening on.
			TcpListener tcplistener = new TcpListener(IPAddress.Loopback, 0);
			tcplistener.Start();
			int iPort = ((IPEndPoint)tcplistener.LocalEndpoint).Port;
			tcplistener.Stop();

			OsSocket ossocket = new OsSocket();
			Assert.True(OsResult.Failed(ossocket.Connect("127.0.0.1", iPort.ToString())));
			Assert.Equal(0, ossocket.Close());
		}
	}
}
