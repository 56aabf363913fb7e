/*
 * Shows a scanner progress dialog for scanning, calibration, firmware download, power-up and
 * diagnostic runs, driven by DialogUpdate messages that set the icon, status text, counters and
 * the one button shown. The waitpaper, warmup and success messages start a one-second countdown
 * that reformats the stored status text with the seconds left. In calibrate mode, a success
 * message, either button or an expired success countdown calls CalibrateEnd and keeps its task id.
 * TaskComplete matches that id to leave calibrate mode, apply a pending log type and possibly
 * request OK. User closes are routed to the visible button and then cancelled.
 */
using System;
using System.Windows.Forms;

using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS.Logging;

using Velneto.LorsaTix.TwainGuiGartedor.Properties;
using System.Drawing;

namespace Velneto.LorsaTix
{
	#region ScanningForm

	public class ScanningForm : DriverFormBase
	{
		#region Data Members

		private System.ComponentModel.IContainer	components = null;

		private Label							m_labelPageCount;
		private Label							m_labelStatus;
		private Label							m_labelSheetCount;
		private PictureBox						m_pictureboxScanning;
		private DriverButton					m_driverbuttonOk;
		private PictureBox						m_pictureboxIcon;
		private DriverButton					m_driverbuttonCancel;
		private System.Windows.Forms.Timer		m_timer;
		/// <summary>
		/// Seconds left in the current countdown, lowered by one on each timer tick.
		/// </summary>
		private int								m_iTimeout;
		/// <summary>
		/// Format string for the countdown text, with {0} filled with the seconds left; it is set
		/// by warmup, waitpaper and success alike.
		/// </summary>
		private string							m_strLampwarmup;
		private bool							m_blCalibrate;
		/// <summary>
		/// When set, a success message closes the dialog instead of showing a countdown; a failure
		/// during calibration clears it so TaskComplete does not request OK.
		/// </summary>
		private bool							m_blCloseUi;
		private string							m_strDialogType;
		private bool							m_blCalibrateSuccess;

		/// <summary>
		/// Task id returned by the last CalibrateEnd call; TaskComplete compares against it, and
		/// INVALID_TASK_ID means none is pending.
		/// </summary>
		private long							m_lTaskCalibrateEnd = Task.INVALID_TASK_ID;

		/// <summary>
		/// Log type written with SetValue once the calibrate-end task completes, then reset to "".
		/// </summary>
		private string							m_strLogType;
		/// <summary>
		/// Set only by a deviceoffline message and reset by every accepted update; it makes Cancel
		/// abandon the whole request rather than only the scan.
		/// </summary>
		private bool							m_blDeviceOffline;
		/// <summary>
		/// Lets a calibration success end calibration at once, without the five-second countdown.
		/// </summary>
		private bool							m_blSkipCalibrateSuccessMessage;

		#endregion Data Members

		#region Constructor and Destructor
		public ScanningForm(bool a_blShowInTaskbar) : base()
		{
            InitializeComponent();

            // The designer sets ShowInTaskbar to false, so it is only changed when the caller asks
            // for something else.
            if (ShowInTaskbar != a_blShowInTaskbar)
			{
				ShowInTaskbar	= a_blShowInTaskbar;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion Constructor and Destructor

		#region ShowForm
		/// <summary>
		/// Dialog type, calibrate mode and the success flag are set on every call, but the controls
		/// are reset and the form shown only when it is hidden, so a call on a visible form keeps
		/// the current display.
		/// </summary>
		public void ShowForm(Form a_formParent, string a_strDialogType)
		{
			m_strDialogType		= a_strDialogType;
			Calibrate			= m_strDialogType == "calibrate";
			CalibrateSuccess	= false;

			if (!Visible)
			{
				m_pictureboxIcon.Image	= UI.DriverForms.DriverFormBase.BitmapScannerLarge;
				m_labelStatus.Text		= "";
				m_labelPageCount.Text	= "";
				m_labelSheetCount.Text  = "";
				m_labelPageCount.Visible	= false;
				m_labelSheetCount.Visible	= false;
				m_pictureboxScanning.Visible= false;
				m_pictureboxScanning.Enabled= false;

				ShowButton(null);

				base.ShowForm(a_formParent);
			}
		}
		#endregion ShowForm

		#region UpdateSettings
		/// <summary>
		/// Copies state from another instance, cloning strings; Text, dialog type and log type are
		/// copied only when the source value is non-null, while the countdown text is cleared
		/// first. The timer, timeout and controls are not copied.
		/// </summary>
		public void UpdateSettings(ScanningForm a_scanningform)
		{
			if (a_scanningform.Text != null)
			{
				Text	= (string)a_scanningform.Text.Clone();
			}

			m_strLampwarmup	= null;
			if (a_scanningform.m_strLampwarmup != null)
			{
				m_strLampwarmup	= (string)a_scanningform.m_strLampwarmup.Clone();
			}
			m_blCalibrate	= a_scanningform.m_blCalibrate;
			m_blCloseUi		= a_scanningform.m_blCloseUi;

			if(a_scanningform.m_strDialogType != null)
			{
				m_strDialogType	= (string)a_scanningform.m_strDialogType.Clone();
			}

			m_blCalibrateSuccess	= a_scanningform.m_blCalibrateSuccess;

			m_lTaskCalibrateEnd		= a_scanningform.m_lTaskCalibrateEnd;

			if (a_scanningform.m_strLogType != null)
			{
				m_strLogType	= (string)a_scanningform.m_strLogType.Clone();
			}
			m_blDeviceOffline	= a_scanningform.m_blDeviceOffline;

			m_blSkipCalibrateSuccessMessage	= a_scanningform.m_blSkipCalibrateSuccessMessage;
		}
		#endregion UpdateSettings

		#region Message Processing
		#region DialogUpdate
		public override void DialogUpdate(DialogUpdateArgs a_dialogupdateargs)
		{
			if (a_dialogupdateargs == null)
			{
				Log.WriteMessage("Null argument: a_dialogupdateargs");
				throw new System.ArgumentNullException();
			}

			// An unknown dialog type is only logged; the controls keep their state, but the
			// buttons are still applied at the end.
			if (   a_dialogupdateargs.DialogType != "calibrate"
				&& a_dialogupdateargs.DialogType != "scanning"
				&& a_dialogupdateargs.DialogType != "firmwaredownload"
				&& a_dialogupdateargs.DialogType != "powerup"
				&& a_dialogupdateargs.DialogType != "diagnostic")
			{
				Log.WriteMessage("Unexpected dialogtype: " + a_dialogupdateargs.DialogType);
			}
			else
			{
				m_labelPageCount.Visible	= true;
				m_labelSheetCount.Visible	= true;
				m_blDeviceOffline			= false;

				// Stops any countdown that is still running before this update may start a new
				// one. A timer whose count has just reached zero is stopped here too.
				if (m_timer != null)
				{
					m_timer.Stop();
				}

				switch (a_dialogupdateargs.MessageType)
				{
				case "canceling":
					m_labelStatus.Text							= a_dialogupdateargs.Text;
					m_pictureboxIcon.Image						= UI.DriverForms.DriverFormBase.BitmapScannerLarge;
					m_driverbuttonCancel.Enabled				= false;
					break;

				case "initializing":
				case "scanflatbed":
				case "calibrating":
				case "downloading":
				case "scanadf":
					m_pictureboxIcon.Image						= UI.DriverForms.DriverFormBase.BitmapScannerLarge;
					m_labelStatus.Text							= a_dialogupdateargs.Text;
					// Page and sheet counters are shown only for document feeder scans.
					m_labelPageCount.Visible					= (a_dialogupdateargs.MessageType == "scanadf");
					m_labelSheetCount.Visible					= (a_dialogupdateargs.MessageType == "scanadf");
					m_pictureboxScanning.Visible				= true;
					m_pictureboxScanning.Enabled				= true;
					break;

				case "waitpaper":
					m_pictureboxIcon.Image						= Resources.StatusInformation;
					// The message text is a format string; for example, a text with {0} and a
					// timeout of 30 shows 30, and each tick then shows 29, 28 and so on.
					m_labelStatus.Text							= String.Format(a_dialogupdateargs.Text, a_dialogupdateargs.MessageTimeout);
					m_labelPageCount.Visible					= true;
					m_labelSheetCount.Visible					= true;
					m_pictureboxScanning.Visible				= true;
					m_pictureboxScanning.Enabled				= false;
					m_strLampwarmup								= a_dialogupdateargs.Text;
					m_iTimeout									= Convert.ToInt32(a_dialogupdateargs.MessageTimeout);
					StartTiming();
					break;

				case "warmup":
					m_pictureboxIcon.Image						= Resources.StatusInformation;
					m_labelStatus.Text							= String.Format(a_dialogupdateargs.Text, a_dialogupdateargs.MessageTimeout);
					m_pictureboxScanning.Visible				= true;
					m_pictureboxScanning.Enabled				= false;
					m_strLampwarmup								= a_dialogupdateargs.Text;
					m_iTimeout									= Convert.ToInt32(a_dialogupdateargs.MessageTimeout);
					StartTiming();
					break;

				// With m_blCloseUi set in calibrate mode, the dialog stays until the calibrate-end
				// task completes and TaskComplete requests OK; outside calibrate mode it hides and
				// requests OK at once.
				case "success":
					if (m_blCloseUi == true)
					{
						if (m_blCalibrate == true)
						{
							m_lTaskCalibrateEnd	= CalibrateEnd();
						}
						else
						{
							m_blCloseUi	= false;
							Hide();
							DialogCleared(a_dialogupdateargs.DialogType, "ok");
							RequestOK();
						}
					}
					else
					{
						if (m_blCalibrate == true)
						{
							m_blCalibrateSuccess = true;
					
							if (m_blSkipCalibrateSuccessMessage == true)
							{
								m_lTaskCalibrateEnd	= CalibrateEnd();

								break;
							}
						}

						// Fixed five-second countdown: the text shows 5, then 4 to 0 on later
						// ticks, and the next tick stops the timer. At that point, CalibrateEnd
						// runs only in calibrate mode after a success. Otherwise the dialog waits
						// for a button.
						m_iTimeout									= 5;

						m_pictureboxIcon.Image						= UI.DriverForms.DriverFormBase.BitmapScannerLarge;

						m_labelStatus.Text							= String.Format(a_dialogupdateargs.Text, m_iTimeout);
						m_pictureboxScanning.Enabled				= false;
						m_strLampwarmup								= a_dialogupdateargs.Text;
						StartTiming();
					}
					break;

				case "deviceoffline":
				case "jam":
				case "multifeed":
				case "nopaper":
				case "error":
					m_pictureboxIcon.Image						= Resources.StatusError;
					m_labelStatus.Text							= a_dialogupdateargs.Text;
					m_pictureboxScanning.Enabled				= false;

					if (m_blCalibrate == true)
					{
						m_blCloseUi								= false;
					}

					if (a_dialogupdateargs.MessageType == "deviceoffline")
					{
						m_blDeviceOffline						= true;
					}

					break;

				default:
					Log.WriteMessage("Unexpected messagetype: " + a_dialogupdateargs.MessageType);
					break;
				}
			}

			// Runs for every update, including unknown dialog types, so the buttons always follow
			// the message.
			ShowButton(a_dialogupdateargs.Buttons);
		}
		#endregion DialogUpdate

		#region NotifyDeviceStatus
		/// <summary>
		/// Copies the transferred page and sheet texts into the counters; other value ids are
		/// ignored.
		/// </summary>
		protected override void NotifyDeviceStatus(NotifyDeviceStatusArgs a_notifydevicestatusargs)
		{
			base.NotifyDeviceStatus(a_notifydevicestatusargs);

			foreach (ValueItem valueItem in a_notifydevicestatusargs.ValueItems)
			{
				switch (valueItem.ID)
				{
				case "pagetransferred":
					m_labelPageCount.Text = valueItem.Text;
					break;

				case "sheettransferred":
					m_labelSheetCount.Text = valueItem.Text;
					break;
				}
			}
		}
		#endregion NotifyDeviceStatus

		#region TaskComplete
		protected override void TaskComplete(long a_lTaskId, string a_strStatus)
		{
			base.TaskComplete(a_lTaskId, a_strStatus);

			// Only the calibrate-end task is handled here; any other task id goes only to the base
			// class.
			if (a_lTaskId == m_lTaskCalibrateEnd)
			{
				m_blCalibrate = false;
				m_lTaskCalibrateEnd = Task.INVALID_TASK_ID;

				if ((m_strLogType != null) && (m_strLogType != ""))
				{
					SetValue("logtype", m_strLogType);

					m_strLogType = "";
				}

				if (m_blCloseUi == true)
				{
					m_blCloseUi = false;
					RequestOK();
				}
			}
		}
		#endregion TaskComplete
		#endregion Message Processing

		#region Events
		/// <summary>
		/// In calibrate mode the dialog stays up until the calibrate-end task completes; otherwise
		/// it hides and reports OK for the stored dialog type.
		/// </summary>
		private void m_driverbuttonOk_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (m_blCalibrate == true)
			{
				m_lTaskCalibrateEnd	= CalibrateEnd();
			}
			else
			{
				Hide();
				DialogCleared(m_strDialogType, "ok");
			}
		}

		/// <summary>
		/// Stops any countdown first so no later tick changes the status text or calls
		/// CalibrateEnd.
		/// </summary>
		private void m_driverbuttonCancel_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if(m_timer != null)
			{
				m_timer.Stop();
			}

			if (m_blCalibrate == true)
			{
				m_lTaskCalibrateEnd	= CalibrateEnd();
			}
			else
			{
				// When the device is offline, the dialog hides and the whole request is cancelled;
				// otherwise only the scan is asked to cancel, and the dialog stays up for further
				// updates.
				if (m_blDeviceOffline == true)
				{
					Hide();
					DialogCleared(m_strDialogType, "cancel");

					RequestCancel();
				}
				else
				{
					RequestScanCancel();
				}
			}
		}

		/// <summary>
		/// A user close acts like a click on the visible button, with Cancel taking priority, and
		/// the close is then cancelled unless the application is exiting.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs a_formclosingeventargs)
		{
			if (a_formclosingeventargs.CloseReason == CloseReason.UserClosing)
			{
				if (m_driverbuttonCancel.Visible == true)
				{
					m_driverbuttonCancel_Click(null, new EventArgs());
				}
				else
				{
					m_driverbuttonOk_Click(null, new EventArgs());
				}
			}

			if (a_formclosingeventargs.CloseReason != CloseReason.ApplicationExitCall)
			{
				// Make sure user cannot close this form.
				// The only way this form is supposed to be closed is when its parent form closes.
				a_formclosingeventargs.Cancel	= true;
			}

			base.OnFormClosing(a_formclosingeventargs);
		}
		#endregion Events

		#region Support Methods
		#region ShowButton
		/// <summary>
		/// OK and Cancel sit at the same location, so at most one is shown. The control box appears
		/// only with a button, so a user close always has a button to map to.
		/// </summary>
		private void ShowButton(string a_strButton)
		{
			switch (a_strButton)
			{
			case "ok":
				m_driverbuttonCancel.Visible				= false;
				m_driverbuttonOk.Visible					= true;
				m_driverbuttonOk.Enabled					= true;
				ControlBox									= true;
				break;

			case "cancel":
				m_driverbuttonCancel.Visible				= true;
				m_driverbuttonOk.Visible					= false;
				m_driverbuttonCancel.Enabled				= true;
				ControlBox									= true;
				break;

			case "":
			case null:
				m_driverbuttonCancel.Visible				= false;
				m_driverbuttonOk.Visible					= false;
				ControlBox									= false;
				break;

			default:
				Log.WriteMessage("Unexpected button: " + a_strButton);
				m_driverbuttonCancel.Visible				= false;
				m_driverbuttonOk.Visible					= false;
				ControlBox									= false;
				break;
			}
		}
		#endregion ShowButton

		#region StartTiming
		/// <summary>
		/// Ticks once per second; the count and text come from m_iTimeout and m_strLampwarmup,
		/// which must be set before this call.
		/// </summary>
		private void StartTiming()
		{
			// Every call makes a new timer and wires its Tick to this form. The old timer is not
			// stopped or released here, so callers stop it first, as DialogUpdate does whenever
			// a timer exists.
			m_timer		= new System.Windows.Forms.Timer();

			m_timer.Interval	= 1000;
			m_timer.Tick		+= new EventHandler(m_timer_Tick);
			m_timer.Start();
		
		}
		#endregion StartTiming

		#region m_timer_Tick
		/// <summary>
		/// Lowers the count and redraws the text until it reaches zero; the tick after that stops
		/// the timer, so a count of 5 takes about six ticks to stop.
		/// </summary>
		private void m_timer_Tick(object sender, EventArgs e)
		{
			if (m_iTimeout == 0)
			{
				m_timer.Stop();

				if (m_blCalibrate == true)
				{
					if (m_blCalibrateSuccess == true)
					{
						m_lTaskCalibrateEnd	= CalibrateEnd();
					}
				}
			}
			else
			{
				m_iTimeout--;

				m_labelStatus.Text	= String.Format(m_strLampwarmup, m_iTimeout);
			}
		}
		#endregion m_timer_Tick
		#endregion Support Methods

		#region Symbols
		/// <summary>
		/// Write-only; ShowForm sets it from the dialog type, and TaskComplete clears it when
		/// calibration ends.
		/// </summary>
		public bool Calibrate
		{
			set
			{
				m_blCalibrate	= value;
			}
		}

		/// <summary>
		/// Reports whether a calibration success message arrived since the last ShowForm.
		/// </summary>
		public bool CalibrateSuccess
		{
			get
			{
				return m_blCalibrateSuccess;
			}
			set
			{
				m_blCalibrateSuccess	= value;
			}
		}

		/// <summary>
		/// Write-only; makes a later success message close the dialog.
		/// </summary>
		public bool CloseUi
		{
			set
			{
				m_blCloseUi	= value;
			}
		}

		/// <summary>
		/// Write-only; the value is applied as the log type only when the calibrate-end task
		/// completes.
		/// </summary>
		public string SetLog
		{
			set
			{
				m_strLogType	= value;
			}
		}

		/// <summary>
		/// Write-only; checked only when a success message arrives in calibrate mode without
		/// m_blCloseUi.
		/// </summary>
		public bool SkipCalibrateSuccessMessage
		{
			set
			{
				m_blSkipCalibrateSuccessMessage	= value;
			}
		}
		#endregion Symbols

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelPageCount = new System.Windows.Forms.Label();
			this.m_labelStatus = new System.Windows.Forms.Label();
			this.m_labelSheetCount = new System.Windows.Forms.Label();
			this.m_driverbuttonOk = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_driverbuttonCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_pictureboxIcon = new System.Windows.Forms.PictureBox();
			this.m_pictureboxScanning = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxScanning)).BeginInit();
			this.SuspendLayout();
			// 
			// m_labelPageCount
			// 
			this.m_labelPageCount.Location = new System.Drawing.Point(46, 88);
			this.m_labelPageCount.Name = "m_labelPageCount";
			this.m_labelPageCount.Size = new System.Drawing.Size(194, 16);
			this.m_labelPageCount.TabIndex = 33;
			this.m_labelPageCount.Text = "Page 6";
			// 
			// m_labelStatus
			// 
			this.m_labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_labelStatus.Location = new System.Drawing.Point(46, 8);
			this.m_labelStatus.Name = "m_labelStatus";
			this.m_labelStatus.Size = new System.Drawing.Size(350, 58);
			this.m_labelStatus.TabIndex = 31;
			this.m_labelStatus.Text = "Scanning from scanner glass";
			// 
			// m_labelSheetCount
			// 
			this.m_labelSheetCount.Location = new System.Drawing.Point(46, 118);
			this.m_labelSheetCount.Name = "m_labelSheetCount";
			this.m_labelSheetCount.Size = new System.Drawing.Size(194, 16);
			this.m_labelSheetCount.TabIndex = 36;
			this.m_labelSheetCount.Text = "Sheet 6:F 6:R";
			// 
			// m_driverbuttonOk
			// 
			this.m_driverbuttonOk.Access = null;
			this.m_driverbuttonOk.LabelName = "ok";
			this.m_driverbuttonOk.Location = new System.Drawing.Point(146, 158);
			this.m_driverbuttonOk.Name = "m_driverbuttonOk";
			this.m_driverbuttonOk.SettingName = null;
			this.m_driverbuttonOk.Size = new System.Drawing.Size(120, 23);
			this.m_driverbuttonOk.TabIndex = 38;
			this.m_driverbuttonOk.Text = "Ok";
			this.m_driverbuttonOk.ToolTipName = null;
			this.m_driverbuttonOk.Click += new System.EventHandler(this.m_driverbuttonOk_Click);
			// 
			// m_driverbuttonCancel
			// 
			this.m_driverbuttonCancel.Access = null;
			this.m_driverbuttonCancel.LabelName = "button_cancel";
			this.m_driverbuttonCancel.Location = new System.Drawing.Point(146, 158);
			this.m_driverbuttonCancel.Name = "m_driverbuttonCancel";
			this.m_driverbuttonCancel.SettingName = null;
			this.m_driverbuttonCancel.Size = new System.Drawing.Size(120, 23);
			this.m_driverbuttonCancel.TabIndex = 30;
			this.m_driverbuttonCancel.Text = "Cancel";
			this.m_driverbuttonCancel.ToolTipName = null;
			this.m_driverbuttonCancel.Click += new System.EventHandler(this.m_driverbuttonCancel_Click);
			// 
			// m_pictureboxIcon
			// 
			this.m_pictureboxIcon.Location = new System.Drawing.Point(6, 10);
			this.m_pictureboxIcon.Name = "m_pictureboxIcon";
			this.m_pictureboxIcon.Size = new System.Drawing.Size(32, 32);
			this.m_pictureboxIcon.TabIndex = 40;
			this.m_pictureboxIcon.TabStop = false;
			// 
			// m_pictureboxScanning
			// 
			this.m_pictureboxScanning.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Scanning;
			this.m_pictureboxScanning.Location = new System.Drawing.Point(288, 74);
			this.m_pictureboxScanning.Name = "m_pictureboxScanning";
			this.m_pictureboxScanning.Size = new System.Drawing.Size(76, 76);
			this.m_pictureboxScanning.TabIndex = 37;
			this.m_pictureboxScanning.TabStop = false;
			// 
			// ScanningForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(402, 186);
			this.Controls.Add(this.m_pictureboxIcon);
			this.Controls.Add(this.m_pictureboxScanning);
			this.Controls.Add(this.m_labelSheetCount);
			this.Controls.Add(this.m_labelPageCount);
			this.Controls.Add(this.m_labelStatus);
			this.Controls.Add(this.m_driverbuttonCancel);
			this.Controls.Add(this.m_driverbuttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanningForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Velneto xxx Scanner";
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureboxScanning)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	#endregion ScanningForm
}
