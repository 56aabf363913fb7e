/*
 * Dialog that collects the device's logs and packages them into a single file in a folder the user
 * chooses. Pressing Save disables the form, requests each supported log type through SetValue and
 * starts SaveLogsThread. ReportLog places each arriving log into a ten-slot ring buffer, which
 * that thread drains into .log files. When the task for the currently selected log completes,
 * TaskComplete starts PackageLogsThread, which stops and joins the writer, copies a state
 * directory into the logs directory, packs it, and then re-enables and closes the form through
 * DonePackingLogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using System.Reflection;
using System.IO;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    /// <summary>
    /// Save logs form.
    /// </summary>
    public class SaveLogsForm : DriverFormBase
    {
        #region Member Variables
       
        // Logs Text Box
        private TextBox m_textboxLogsDirectory;
        // Logs Label
        private DriverLabel m_driverlabelDirectory;
        // Browse... Button
        private DriverButton m_driverbuttonBrowse;
        // Cancel Button
        private DriverButton m_driverbuttonCancel;
        // Save Button
        private DriverButton m_driverbuttonSave;
        // Include images checkbox
        private DriverCheckBox m_drivercheckboxIncludeImages;
        // logs directory
        string m_strLogsDirectory = null;
        // images directory
        string m_strImagesDirectory = null;
        // all log options
        ArrayList m_arraylistLogOptions;
        // current selected log
        string m_strCurrentSelectedLog;
        // how many logs to save (excluding the current selected log)
        int m_iLogsToSave = 0;

        /// <summary>
        /// Ring buffer of LOG_Q_SIZE slots shared by ReportLog (producer) and SaveLogsThread
        /// (consumer). A slot is free when both its type and data are null, and the consumer sets
        /// both back to null after writing the file.
        /// </summary>
        private string[] m_astrLogType;
        private string[] m_astrLogData;
        /// <summary>
        /// One event per slot, created fresh on each Save. ReportLog sets a slot's event after
        /// filling that slot, and the writer thread waits on the same index, so both walk the slots
        /// in the same order.
        /// </summary>
        private AutoResetEvent[] m_aautoreseteventGotLog;
        private int LOG_Q_SIZE = 10;
        /// <summary>
        /// Producer's next slot. The writer keeps its own index, and both wrap from LOG_Q_SIZE - 1
        /// back to 0.
        /// </summary>
        private int m_iNextLog = 0;

        /// <summary>
        /// Task id of the final SetValue issued by Save; TaskComplete compares against it to know
        /// when to start packaging.
        /// </summary>
        private long m_lTaskSaveLog = Task.INVALID_TASK_ID;
        // Container for required component designer variables.
        private System.ComponentModel.IContainer components = null;
        private Thread m_threadSaveLogs = null;
        private Thread m_threadPackageLogs = null;

        /// <summary>
        /// Tells SaveLogsThread to exit at its next empty 250 ms wait. It starts true, is cleared
        /// by Save and is set again by PackageLogsThread before that thread joins the writer.
        /// </summary>
        private bool m_blNoMoreLogs = true;
        /// <summary>
        /// True from the start of Save until DonePackingLogs or an early failure in Save.
        /// FormClosing cancels any close while it is set.
        /// </summary>
        private bool m_blSaving = false;
        
        #endregion Member Variables

        #region Constructors
        /// <summary>
        /// Save logs form constructor.
        /// </summary>
        public SaveLogsForm()
        {
            InitializeComponent();
            
            RegisteredLabels.Add("logssaveas_title");
            m_drivercheckboxIncludeImages.Checked = true;

            // Only the arrays are allocated here. The events are created in the Save handler,
            // before m_iLogsToSave can become positive and let ReportLog touch them.
            m_aautoreseteventGotLog = new AutoResetEvent[LOG_Q_SIZE];
            m_astrLogData = new string[LOG_Q_SIZE];
            m_astrLogType = new string[LOG_Q_SIZE];
        }
        #endregion Constructors

        #region Destructor
        /// <summary>
        /// Save logs form destructor.
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion Destructor

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textboxLogsDirectory = new System.Windows.Forms.TextBox();
            this.m_driverlabelDirectory = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
            this.m_driverbuttonBrowse = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverbuttonCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverbuttonSave = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_drivercheckboxIncludeImages = new Velneto.LorsaTix.UI.DriverForms.DriverCheckBox();
            this.SuspendLayout();
            // 
            // m_textboxLogsDirectory
            // 
            this.m_textboxLogsDirectory.Location = new System.Drawing.Point(8, 28);
            this.m_textboxLogsDirectory.Name = "m_textboxLogsDirectory";
            this.m_textboxLogsDirectory.Size = new System.Drawing.Size(256, 20);
            this.m_textboxLogsDirectory.TabIndex = 14;
            this.m_textboxLogsDirectory.TextChanged += new System.EventHandler(this.m_textboxLogsDirectory_TextChanged);
            // 
            // m_driverlabelDirectory
            // 
            this.m_driverlabelDirectory.Access = null;
            this.m_driverlabelDirectory.LabelName = "logs_directory";
            this.m_driverlabelDirectory.Location = new System.Drawing.Point(6, 8);
            this.m_driverlabelDirectory.Name = "m_driverlabelDirectory";
            this.m_driverlabelDirectory.SettingName = null;
            this.m_driverlabelDirectory.Size = new System.Drawing.Size(254, 16);
            this.m_driverlabelDirectory.TabIndex = 13;
            this.m_driverlabelDirectory.Text = "Folder:";
            this.m_driverlabelDirectory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_driverbuttonBrowse
            // 
            this.m_driverbuttonBrowse.Access = null;
            this.m_driverbuttonBrowse.LabelName = "logssave_browse";
            this.m_driverbuttonBrowse.Location = new System.Drawing.Point(166, 54);
            this.m_driverbuttonBrowse.Name = "m_driverbuttonBrowse";
            this.m_driverbuttonBrowse.SettingName = null;
            this.m_driverbuttonBrowse.Size = new System.Drawing.Size(98, 23);
            this.m_driverbuttonBrowse.TabIndex = 15;
            this.m_driverbuttonBrowse.Text = "Browse...";
            this.m_driverbuttonBrowse.ToolTipName = null;
            this.m_driverbuttonBrowse.UseVisualStyleBackColor = true;
            this.m_driverbuttonBrowse.Click += new System.EventHandler(this.m_driverbuttonBrowse_Click);
            // 
            // m_driverbuttonCancel
            // 
            this.m_driverbuttonCancel.Access = null;
            this.m_driverbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_driverbuttonCancel.LabelName = "button_cancel";
            this.m_driverbuttonCancel.Location = new System.Drawing.Point(184, 120);
            this.m_driverbuttonCancel.Name = "m_driverbuttonCancel";
            this.m_driverbuttonCancel.SettingName = null;
            this.m_driverbuttonCancel.Size = new System.Drawing.Size(80, 23);
            this.m_driverbuttonCancel.TabIndex = 17;
            this.m_driverbuttonCancel.Text = "Cancel";
            this.m_driverbuttonCancel.ToolTipName = null;
            // 
            // m_driverbuttonSave
            // 
            this.m_driverbuttonSave.Access = null;
            this.m_driverbuttonSave.LabelName = "logssave";
            this.m_driverbuttonSave.Location = new System.Drawing.Point(96, 120);
            this.m_driverbuttonSave.Name = "m_driverbuttonSave";
            this.m_driverbuttonSave.SettingName = null;
            this.m_driverbuttonSave.Size = new System.Drawing.Size(80, 23);
            this.m_driverbuttonSave.TabIndex = 16;
            this.m_driverbuttonSave.Text = "Save";
            this.m_driverbuttonSave.ToolTipName = null;
            this.m_driverbuttonSave.Click += new System.EventHandler(this.m_driverbuttonSave_Click);
            // 
            // m_drivercheckboxIncludeImages
            // 
            this.m_drivercheckboxIncludeImages.Access = null;
            this.m_drivercheckboxIncludeImages.LabelName = "logs_includeimages";
            this.m_drivercheckboxIncludeImages.Location = new System.Drawing.Point(10, 88);
            this.m_drivercheckboxIncludeImages.Name = "m_drivercheckboxIncludeImages";
            this.m_drivercheckboxIncludeImages.SettingName = null;
            this.m_drivercheckboxIncludeImages.Size = new System.Drawing.Size(252, 18);
            this.m_drivercheckboxIncludeImages.TabIndex = 18;
            this.m_drivercheckboxIncludeImages.Text = "Include debug images";
            this.m_drivercheckboxIncludeImages.UseVisualStyleBackColor = true;
            this.m_drivercheckboxIncludeImages.ValueForChecked = null;
            this.m_drivercheckboxIncludeImages.ValueForIndeterminate = null;
            this.m_drivercheckboxIncludeImages.ValueForUnchecked = null;
            // 
            // SaveLogsForm
            // 
            this.AcceptButton = this.m_driverbuttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_driverbuttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 150);
            this.Controls.Add(this.m_drivercheckboxIncludeImages);
            this.Controls.Add(this.m_driverbuttonBrowse);
            this.Controls.Add(this.m_driverbuttonCancel);
            this.Controls.Add(this.m_driverbuttonSave);
            this.Controls.Add(this.m_textboxLogsDirectory);
            this.Controls.Add(this.m_driverlabelDirectory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveLogsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Save As";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveLogsForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        #region Base Class Overrides

        /// <summary>
        /// Process the base class OnShown event.
        /// </summary>
        /// <param name="a_eventargs"></param>
        protected override void OnShown(EventArgs a_eventargs)
        {
            // call base class OnShown method
            base.OnShown(a_eventargs);

            // focus on the text of the text box
            m_textboxLogsDirectory.Focus();
            m_textboxLogsDirectory.SelectAll();
        }

        /// <summary>
        /// Process the form's ReportLabels event.
        /// </summary>
        /// <param name="a_reportlabelsargs"></param>
        protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
        {
            base.ReportLabels(a_reportlabelsargs);

            // loop through each label until the title is found
            foreach (LabelItem labelitem in a_reportlabelsargs.LabelItems)
            {
                // Only the first label with the registered title id is used; the title stays
                // unchanged if none is reported.
                if (labelitem.ID == "logssaveas_title")
                {
                    Text = labelitem.Text;
                    break;
                }
            } // end foreach
        } // end ReportLabels

        /// <summary>
        /// Base Class ReportLog override.
        /// </summary>
        /// <param name="a_strLogData">log data</param>
        /// <param name="a_strLogType">log type</param>
        protected override void ReportLog(string a_strLogData, string a_strLogType)
        {
            // Queuing happens only while requested logs are still outstanding. The empty loop
            // spins until the writer thread has freed the next slot, so a full buffer holds up the
            // caller instead of overwriting an unsaved log. Once the count reaches zero, later
            // reports are not queued.
            base.ReportLog(a_strLogData, a_strLogType);

            // see if we need to save this log
            if (m_iLogsToSave > 0)
            {
                // wait for this spot in the queue to clear
                while (m_astrLogType[m_iNextLog] != null || m_astrLogData[m_iNextLog] != null)
                {
                }

                // load this log into the queue 
                m_astrLogType[m_iNextLog] = a_strLogType;
                m_astrLogData[m_iNextLog] = a_strLogData;

                // note the log has been queued
                m_aautoreseteventGotLog[m_iNextLog].Set();
                if (++m_iNextLog >= LOG_Q_SIZE)
                    m_iNextLog = 0;

                // decrement the count of logs to save
                m_iLogsToSave--;
            }
        }

        /// <summary>
        /// Process the TaskComplete event.
        /// </summary>
        /// <param name="a_lTaskId"></param>
        /// <param name="a_strStatus"></param>
        protected override void TaskComplete(
            long a_lTaskId,
            string a_strStatus)
        {
            // Only the completion of the task stored by Save triggers packaging. Resetting the id
            // afterwards means a later completion carrying the same id does not start a second
            // packaging thread.
            base.TaskComplete(a_lTaskId, a_strStatus);

            // check for the SetValue operation
            if (a_lTaskId == m_lTaskSaveLog)
            {
                // package the logs
                try
                {
                    // Packaging runs off the UI thread because it joins the writer thread and does
                    // file copies and packing. IsBackground keeps it from holding the process
                    // open.
                    m_threadPackageLogs = new Thread(new ThreadStart(PackageLogsThread));
                    m_threadPackageLogs.Name = this.GetType().Name + " - PackageLogsThread";
                    m_threadPackageLogs.IsBackground = true;
                    m_threadPackageLogs.Priority = ThreadPriority.Normal;
                    m_threadPackageLogs.Start();
                }
                catch (Exception e)
                {
                    Log.WriteMessage("Unable to start PackageLogsThread");
                    Log.WriteMessage(e.Message);
                    Close();
                }

                // reset the task id to invalid
                m_lTaskSaveLog = Task.INVALID_TASK_ID;
            }
        }

        #endregion Base Class Overrides

        #region Public Properties
        /// <summary>
        /// Gets or sets the hippo logs directory.
        /// </summary>
        public string LogsDirectory
        {
            get { return m_strLogsDirectory; }
            set 
            { 
                // Whatever value is assigned, the text box is reset to the desktop folder. The
                // package target therefore defaults to the desktop, while this value stays the
                // source of the logs.
                m_strLogsDirectory = value; 
                // reset the directory back to the desktop
                m_textboxLogsDirectory.Text = OsCfg.GetDesktopDirectory();
            }
        }

        ///<summary>
        /// Gets or sets the hippo images directory.
        /// </summary>
        public string ImagesDirectory
        {
            get { return m_strImagesDirectory; }
            set { m_strImagesDirectory = value; }
        }

        /// <summary>
        /// Gets or sets the available log types on the device.
        /// </summary>
        public ArrayList LogListOptions
        {
            get { return m_arraylistLogOptions; }
            set { m_arraylistLogOptions = value; }
        }

        /// <summary>
        /// Gets or sets the current log type selected in Message Center.
        /// </summary>
        public string CurrentLog
        {
            get { return m_strCurrentSelectedLog; }
            set { m_strCurrentSelectedLog = value; }
        }

        /// <summary>
        /// Determines if currently saving logs
        /// </summary>
        public bool SavingLogs
        {
            get { return m_blSaving; }
        }
        #endregion Public Properties

        #region Event Handlers
        private void m_textboxLogsDirectory_TextChanged(Object a_objectSender, EventArgs a_eventargs)
        {
            m_driverbuttonSave.Enabled = !String.IsNullOrEmpty(m_textboxLogsDirectory.Text);
        }

        private void m_driverbuttonBrowse_Click(object a_objectSender, EventArgs a_eventargs)
        {
            FolderBrowserDialog folderbrowserdialog = new FolderBrowserDialog();

            // Start browsing at the typed folder when it exists; otherwise no start folder is set.
            if (Directory.Exists(m_textboxLogsDirectory.Text))
            {
                folderbrowserdialog.SelectedPath = m_textboxLogsDirectory.Text;
            }
            else
                folderbrowserdialog.SelectedPath = null;

            if (folderbrowserdialog.ShowDialog(this) == DialogResult.OK)
            {
                m_textboxLogsDirectory.Text = folderbrowserdialog.SelectedPath;
            }
        }

        private void m_driverbuttonSave_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // Set first so that FormClosing rejects any close attempt until saving ends.
            m_blSaving = true;
            Cursor = Cursors.WaitCursor;

            // disable buttons
            foreach (Control control in Controls)
            {
                // Every control, Cancel included, stays disabled until DonePackingLogs or the
                // failure path below re-enables them.
                control.Enabled = false;
            }

            // create the directory
            try
            {
                // Creating the target folder up front reveals a bad path before any logs are
                // requested. On failure the form is restored and nothing else runs.
                Directory.CreateDirectory(m_textboxLogsDirectory.Text);
            }
            catch (Exception e)
            {
                Log.WriteMessage(e.Message);
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }
                Cursor = Cursors.Default;
                m_blSaving = false;
                return;
            }

            // setup the log q
            for (int i = 0; i < LOG_Q_SIZE; ++i)
            {
                // Clearing every slot and creating new events resets the queue left by any earlier
                // save, so old signals cannot wake the writer.
                m_astrLogData[i] = null;
                m_astrLogType[i] = null;
                m_aautoreseteventGotLog[i] = new AutoResetEvent(false);
            }

            // start the thread to collect the logs
            m_blNoMoreLogs = false;
            m_iNextLog = 0;
            m_iLogsToSave = 0;
            try
            {
                m_threadSaveLogs = new Thread(new ThreadStart(SaveLogsThread));
                m_threadSaveLogs.Name = this.GetType().Name + " - SaveLogsThread";
                m_threadSaveLogs.IsBackground = true;
                m_threadSaveLogs.Priority = ThreadPriority.Normal;
                m_threadSaveLogs.Start();
            }
            catch (Exception e)
            {
                Log.WriteMessage("Unable to start SaveLogsThread");
                Log.WriteMessage(e.Message);
                m_blSaving = false;
                Close();
            }

            // request each of the available log types
            foreach (ValueItem log in m_arraylistLogOptions)
            {
                // Only these five types are requested and counted; any other option in the list is
                // skipped. Each one increments m_iLogsToSave before its request, so ReportLog
                // queues the data when it arrives.
                switch (log.Value)
                {
                    case "info":
                    case "activity":
                    case "service":
                    case "trace":
                    case "operator":
                        // note we need to save this log - q manager gets back the early ones
                        m_iLogsToSave++;
                        SetValue("logtype", log.Value);
                        break;
                    default:
                        break;
                }
            }
            // The currently selected log is requested last and is not counted. Its task id is kept
            // so that TaskComplete can start packaging once it finishes.
            m_lTaskSaveLog = SetValue("logtype", m_strCurrentSelectedLog);
        }

        private void SaveLogsForm_FormClosing(Object a_object, 
            FormClosingEventArgs a_formclosingeventargs)
        {
            // ignore close if still saving logs
            if (m_blSaving)
            {
                // ignore the close
                a_formclosingeventargs.Cancel = true;
            }
        }
        #endregion Event Handlers

        #region Private Methods
        private delegate void DonePackingLogsDelegate();
        /// <summary>
        /// Called from PackageLogsThread. When running off the UI thread it posts itself with
        /// BeginInvoke and returns, so the control and cursor changes below run on the UI thread.
        /// Clearing m_blSaving before Close is what lets FormClosing allow the close.
        /// </summary>
        private void DonePackingLogs()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new DonePackingLogsDelegate(DonePackingLogs));
                return;
            }
            // enable buttons
            foreach (Control control in Controls)
            {
                control.Enabled = true;
            }
            Cursor = Cursors.Default;

            // done packaging logs
            m_blSaving = false;
            Close();
        }
        /// <summary>
        /// Recursively clears the Hidden attribute from every file and subdirectory under the given
        /// directory. A subdirectory named images is itself unhidden, but its contents are
        /// processed only when the include-images box is checked.
        /// </summary>
        private void RecursiveSetFilesNormal(DirectoryInfo a_directoryinfo)
        {
            FileInfo[] afileinfofiles = a_directoryinfo.GetFiles();

            foreach (FileInfo fileinfo in afileinfofiles)
            {
                fileinfo.Attributes &= ~FileAttributes.Hidden;
            }

            DirectoryInfo[] adirectoryinfosubdirs = a_directoryinfo.GetDirectories();

            foreach (DirectoryInfo directoryinfo in adirectoryinfosubdirs)
            {
                directoryinfo.Attributes &= ~FileAttributes.Hidden;

                if (!directoryinfo.Name.Equals("images") 
                    || m_drivercheckboxIncludeImages.Checked)
                {
                    RecursiveSetFilesNormal(directoryinfo);
                }
            }
        }
        /// <summary>
        /// Copies files from source to destination, overwriting existing ones, and recurses into
        /// subdirectories when a_blRecursive is true. The destination is created before the source
        /// is checked, so a missing source still leaves an empty destination folder behind and only
        /// logs a message.
        /// </summary>
        private void CopyDirectory(string a_strSrcDir,
            string a_strDestDir,
            bool a_blRecursive)
        {
            // if the destination directory does not exist, create it
            if (!Directory.Exists(a_strDestDir))
                Directory.CreateDirectory(a_strDestDir);

            DirectoryInfo directoryInfo = new DirectoryInfo(a_strSrcDir);

            // before we being, make sure the source directory exists:
            if (!directoryInfo.Exists)
            {
                Log.WriteMessage("Source directory doesn't exist " + a_strSrcDir);
                return;
            }

            // get all the files in the source directory
            FileInfo[] files = directoryInfo.GetFiles();

            // copy all the files in the source directory into the destination directory
            string strTemp;

            foreach (FileInfo file in files)
            {
                strTemp = Path.Combine(a_strDestDir, file.Name);
                // make sure we overwrite the file, even if read-only             
                file.CopyTo(strTemp, true); 
            }

            // release all our file resources
            files = null;

            // check if we are supposed to be recursive with the copy
            if (a_blRecursive)
            {
                // recurse the subdirectories in the src dir
                DirectoryInfo[] directories = directoryInfo.GetDirectories();

                foreach (DirectoryInfo directory in directories)
                {
                    strTemp = Path.Combine(a_strDestDir, directory.Name);

                    CopyDirectory(directory.FullName, strTemp, a_blRecursive);
                }
                
                directories = null;
                directoryInfo = null;
            }
        }

        /// <summary>
        /// Writer thread: takes the slots in order, writes each log to a file and frees the slot
        /// for ReportLog.
        /// </summary>
        private void SaveLogsThread()
        {
            string strLogPath = null;
            string strFilePathName = null;

            int iLogIndex = 0;

            try
            {
                do
                {
                    // wait for the log to be placed into the q
                    if (!m_aautoreseteventGotLog[iLogIndex].WaitOne(250, false))
                    {
                        // A 250 ms timeout with no log ends the thread only after
                        // PackageLogsThread has set m_blNoMoreLogs. Otherwise it keeps waiting on
                        // the same slot, so no slot is ever skipped.
                        if (m_blNoMoreLogs)
                        {
                            // gracefully exit the thread
                            break;
                        }
                        else
                        {
                            // if not done then just wait for the q item
                            Thread.Sleep(0);
                            continue;
                        }
                    }

                    // save the log 
                    strLogPath = Environment.GetEnvironmentVariable("UI_LOGPATH");
                    // Logs of type info are written to UI_LOGPATH with ".." appended, and every
                    // other type to that path with "firmware" appended. For example, type trace
                    // gives UI_LOGPATH, "..", "firmware" and "trace.log" joined in turn.
                    switch (m_astrLogType[iLogIndex])
                    {
                        case "info":
                        {
                            // create an empty info directory
                            strLogPath = OsFile.PathAppend(strLogPath, "..");
                            Directory.CreateDirectory(strLogPath);
                            break;
                        }
                        default:
                        {
                            // create an empty firmware directory
                            strLogPath = OsFile.PathAppend(strLogPath, "..");
                            strLogPath = OsFile.PathAppend(strLogPath, "firmware");
                            Directory.CreateDirectory(strLogPath);
                            break;
                        }
                    }
                    strFilePathName = OsFile.PathAppend(strLogPath, m_astrLogType[iLogIndex] + ".log");
                    // A StreamWriter built from a path alone replaces any existing file, so a log
                    // type saved twice keeps only the latest data.
                    using (StreamWriter streamWriterFile =
                        new StreamWriter(strFilePathName))
                    {
                        streamWriterFile.Write(m_astrLogData[iLogIndex]);
                    }

                    // clear this spot so we can reuse it
                    m_astrLogType[iLogIndex] = null;
                    // Freeing the slot here releases any ReportLog call spinning on it.
                    m_astrLogData[iLogIndex] = null;

                    // next slot please
                    if (++iLogIndex >= LOG_Q_SIZE)
                        iLogIndex = 0;
                } while (true);
            }
            catch (Exception e)
            {
                // An abort or interrupt exits quietly. Any other exception, such as a failed file
                // write, ends the thread after being logged, and logs queued later are not
                // written.
                if (e is ThreadAbortException || e is ThreadInterruptedException)
                {
                    Log.WriteDebugMessage("Gracefully exiting logs thread...");
                }
                else
                {
                    Log.WriteMessage(e.Message);
                    Log.WriteMessage("VERY BAD: EXITING LOGS THREAD...");
                }
            }
        }
        private void PackageLogsThread()
        {
            // Signal the writer to stop and wait for it, so every log already queued is written
            // before the directory is copied and packed.
            m_blNoMoreLogs = true;
            m_threadSaveLogs.Join();

            try
            {
                // make version string
                Version VersionOfAssembly = Assembly.GetExecutingAssembly().GetName().Version;
                // format version string
                string strVersion = String.Format("{0:d2}{1:d2}{2:d2}{3:d2}",
                    VersionOfAssembly.Major,
                    VersionOfAssembly.Minor,
                    VersionOfAssembly.Build,
                    VersionOfAssembly.Revision);

                // add the directory with the RM state to the logs directory
                string strRMSourcePath = OsFile.PathAppend(Directory.GetParent(m_strLogsDirectory).FullName, "common");
                // The state directory is taken from a sibling of the logs directory. For example,
                // logs directory /d/logs gives source /d/common/hippo and destination
                // /d/logs/common/hippo; the copy is deleted again after packing.
                strRMSourcePath = OsFile.PathAppend(strRMSourcePath, "hippo");
                string strRMDestPath = OsFile.PathAppend(m_strLogsDirectory, "common");
                strRMDestPath = OsFile.PathAppend(strRMDestPath, "hippo");
                CopyDirectory(strRMSourcePath, strRMDestPath, true);

                // The package goes into the folder typed by the user and is named from
                // OsFile.PathSplit of the logs directory plus ".eklog".
                string strPackagePath = OsFile.PathAppend(m_textboxLogsDirectory.Text, OsFile.PathSplit(m_strLogsDirectory) + ".eklog");

                // The include-images box is passed through to the packer. A false result is only
                // logged, and the form still closes normally.
                bool blPackOk = PackageFile.PackageDirectory(strPackagePath, m_strLogsDirectory, m_drivercheckboxIncludeImages.Checked, strVersion);

                if (!blPackOk)
                {
                    Log.WriteMessage("Failed to pack the directory: " + m_strLogsDirectory);
                }

                // remove the RM directory from the logs directory
                Directory.Delete(strRMDestPath, true);
            }
            catch (Exception e)
            {
                Log.WriteMessage(e.Message);
            }

            // Reached whether or not packaging threw, so the form is always restored and closed.
            DonePackingLogs();
        }
        #endregion Private Methods
    }
}
