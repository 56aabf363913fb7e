/*
 * Starts the OS services from an inline XML argument string, sets up Windows Forms rendering,
 * creates the main form, calls its Run method and then enters a message loop. Any exception raised
 * along the way is logged before Main returns.
 */
using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                OsCfg.OsServicesStart("<arguments>\n\t<uniquename>ui</uniquename>\n\t<entity>apputility</entity>\n\t<loglevel>0</loglevel>\n</arguments>");
                Application.EnableVisualStyles();
                // This must come before any window is created, which is why it precedes
                // constructing the form; calling it later throws InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);

                MainForm mainForm = new MainForm();
                mainForm.Run();
                // With no form passed, the loop keeps running until Application.Exit or ExitThread
                // is called.
                Application.Run();          
            }
            catch ( Exception ex )
            {
                Log.WriteMessage( ex.Message );
                Log.WriteMessage( "Exiting because of exception" );
            }
        }
    }
}
