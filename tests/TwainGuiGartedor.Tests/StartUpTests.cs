/*
 * Checks start-up of MainForm: with a StandInHarness, the profile tree, the settings button and
 * the sent requests are read back; with nothing listening on the configured port, Run must throw.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.TwainGuiGartedor;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The program's start: MainForm connects to the driver, gets its labels and values and shows
	/// the main window; without a driver, Run fails.
	/// </summary>
	public class StartUpTests
	{
		[Fact]
		public void MainWindowShowsWithTheDriversLabelsAndProfiles()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				TreeView treeview = standinharness.Field<TreeView>("m_treeviewProfiles");
				string[] astrProfiles = standinharness.Invoke(() => treeview.Nodes.Cast<TreeNode>().Select(treenode => treenode.Text).ToArray());
				Assert.Contains("Default", astrProfiles);
				Assert.Contains("Black and white text", astrProfiles);
				string strSettings = standinharness.Invoke(() => standinharness.Field<Button>("m_driverbuttonSettings").Text);
				Assert.Equal("Settings >", strSettings);
				// Some task sent during start-up must carry a uivisible command.
				Assert.Contains(standinharness.Requests(), task => task.Commands.Cast<OS.XmlTaskInterface.Command>().Any(command => command.Name == "uivisible"));
			}
		}

		[Fact]
		public void RunWithoutADriverFailsToConnect()
		{
			// Port 0 lets the system pick a free port, and stopping the listener at once leaves
			// nothing listening there, so connecting to it fails.
			TcpListener tcplistener = new TcpListener(IPAddress.Loopback, 0);
			tcplistener.Start();
			string strPort = ((IPEndPoint)tcplistener.LocalEndpoint).Port.ToString();
			tcplistener.Stop();
			StandInHarness.StartServices(strPort, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nodriver-" + Guid.NewGuid().ToString("N")));
			Exception exception = null;
			Thread thread = new Thread(() =>
			{
				using (MainForm mainform = new MainForm())
				{
					exception = Record.Exception(() => mainform.Run());
				}
			});
			// Windows Forms needs a single-threaded apartment thread.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			// These process-wide variables are cleared before asserting, because a failing
			// assertion would skip this cleanup.
			Environment.SetEnvironmentVariable("GARTEDOR_OSSERVICESARGUMENTS", null);
			Environment.SetEnvironmentVariable("GARTEDOR_USERDIRECTORY", null);
			// If Run returned normally, exception stays null and this assertion fails.
			Assert.Equal("Unable to connect to driver, exiting...", exception?.Message);
		}
	}
}
