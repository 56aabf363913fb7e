/*
 * A fixed-size dialog where the user picks a calibration type, reads an instruction prompt that
 * matches it, and starts calibration on OK through a child ScanningForm kept in calibrate mode.
 * Prompt texts come in through ReportLabels and are cached in fields, and the firmware value comes
 * in through ReportValues. UpdatePrompt joins the drop-list selection with the firmware value to
 * pick the prompt, so it runs on show and whenever either input is reported. DialogShow shows the
 * scanning form for a "calibrate" dialog, and DialogClear hides it again and also hides this form
 * once calibration has succeeded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;


namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>Calibration Form</summary>
	public class CalibrationForm : DriverFormBase
	{
		private System.ComponentModel.IContainer components;
		private DriverLabel m_driverlabelType;
		private DriverButton m_driverbuttonCancel;
		private DriverButton m_driverbuttonOk;
		private DriverDropList m_driverdroplistCalibration;
		private DriverCheckBox m_drivercheckboxSaveImages;
		private System.Windows.Forms.Label m_labelCalibrationPrompt;

		private ScanningForm m_scanningform = null;

		private string m_strPromptUdds;
		private string m_strPromptMech;
		private string m_strPromptImg;
		private string m_strPromptMagnification;
		private string m_strPromptFlatbedImg;
		private string m_strPromptFlatbedMech;
		private string m_strFirmware;

		/// <summary>Dispose.</summary>
		/// <param name="a_blDisposing">True if disposing them.</param>
		protected override void Dispose(bool a_blDisposing)
		{
			if (a_blDisposing)
			{
				if (components != null)
				{
					components.Dispose();
					components = null;
				}

				// The scanning form is created and owned by this form in the constructor, so it is
				// disposed here with it.
				if (m_scanningform != null)
				{
					m_scanningform.Dispose();
					m_scanningform = null;
				}
			}

			base.Dispose(a_blDisposing);
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			m_driverlabelType = new DriverLabel();
			m_driverbuttonCancel = new DriverButton();
			m_driverbuttonOk = new DriverButton();
			m_driverdroplistCalibration = new DriverDropList();
			m_drivercheckboxSaveImages = new DriverCheckBox();
			this.m_labelCalibrationPrompt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_driverlabelType
			// 
			m_driverlabelType.Access = null;
			m_driverlabelType.LabelName = "calibrationtype";
			m_driverlabelType.Location = new System.Drawing.Point(6, 8);
			m_driverlabelType.Name = "m_driverlabelType";
			m_driverlabelType.SettingName = null;
			m_driverlabelType.Size = new System.Drawing.Size(76, 16);
			m_driverlabelType.TabIndex = 1;
			m_driverlabelType.Text = "Type:";
			m_driverlabelType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_driverbuttonCancel
			// 
			m_driverbuttonCancel.Access = null;
			m_driverbuttonCancel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			m_driverbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			m_driverbuttonCancel.LabelName = "button_cancel";
			m_driverbuttonCancel.Location = new System.Drawing.Point(278, 138);
			m_driverbuttonCancel.Name = "m_driverbuttonCancel";
			m_driverbuttonCancel.SettingName = null;
			m_driverbuttonCancel.Size = new System.Drawing.Size(80, 23);
			m_driverbuttonCancel.TabIndex = 5;
			m_driverbuttonCancel.Text = "Cancel";
			m_driverbuttonCancel.ToolTipName = null;
			m_driverbuttonCancel.Click += new System.EventHandler(m_driverbuttonCancel_Click);
			// 
			// m_driverbuttonOk
			// 
			m_driverbuttonOk.Access = null;
			m_driverbuttonOk.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			m_driverbuttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			m_driverbuttonOk.LabelName = "ok";
			m_driverbuttonOk.Location = new System.Drawing.Point(190, 138);
			m_driverbuttonOk.Name = "m_driverbuttonOk";
			m_driverbuttonOk.SettingName = null;
			m_driverbuttonOk.Size = new System.Drawing.Size(80, 23);
			m_driverbuttonOk.TabIndex = 4;
			m_driverbuttonOk.Text = "OK";
			m_driverbuttonOk.ToolTipName = null;
			m_driverbuttonOk.Click += new System.EventHandler(m_driverbuttonOk_Click);
			// 
			// m_driverdroplistCalibration
			// 
			m_driverdroplistCalibration.Access = null;
			m_driverdroplistCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistCalibration.FormattingEnabled = true;
			m_driverdroplistCalibration.Location = new System.Drawing.Point(8, 28);
			m_driverdroplistCalibration.Name = "m_driverdroplistCalibration";
			m_driverdroplistCalibration.SettingName = "calibrationtype";
			m_driverdroplistCalibration.Size = new System.Drawing.Size(170, 21);
			m_driverdroplistCalibration.TabIndex = 7;
			m_driverdroplistCalibration.SettingChanged += new SettingChangedEventHandler(CalibrationForm_SettingChanged);
			// 
			// m_drivercheckboxSaveImages
			// 
			m_drivercheckboxSaveImages.Access = null;
			m_drivercheckboxSaveImages.LabelName = "calibrationsavedata";
			m_drivercheckboxSaveImages.Location = new System.Drawing.Point(8, 140);
			m_drivercheckboxSaveImages.Name = "m_drivercheckboxSaveImages";
			m_drivercheckboxSaveImages.SettingName = "calibrationsavedata";
			m_drivercheckboxSaveImages.Size = new System.Drawing.Size(174, 18);
			m_drivercheckboxSaveImages.TabIndex = 8;
			m_drivercheckboxSaveImages.Text = "Save images";
			m_drivercheckboxSaveImages.UseVisualStyleBackColor = true;
			m_drivercheckboxSaveImages.ValueForChecked = "true";
			m_drivercheckboxSaveImages.ValueForIndeterminate = null;
			m_drivercheckboxSaveImages.ValueForUnchecked = "false";
			m_drivercheckboxSaveImages.SettingChanged += new SettingChangedEventHandler(CalibrationForm_SettingChanged);
			// 
			// m_labelCalibrationPrompt
			// 
			this.m_labelCalibrationPrompt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_labelCalibrationPrompt.Location = new System.Drawing.Point(8, 58);
			this.m_labelCalibrationPrompt.MaximumSize = new System.Drawing.Size(376, 0);
			this.m_labelCalibrationPrompt.Name = "m_labelCalibrationPrompt";
			this.m_labelCalibrationPrompt.Size = new System.Drawing.Size(350, 72);
			this.m_labelCalibrationPrompt.TabIndex = 9;
			this.m_labelCalibrationPrompt.Text = "Please place an A4 size 75-80 g/m2 or a Letter size 20 lb. bond paper in the input" +
				" tray; make sure it is in the center of the input tray and in portrait orientati" +
				"on (i.e. short edge first)";
			// 
			// CalibrationForm
			// 
			this.AcceptButton = m_driverbuttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = m_driverbuttonCancel;
			this.ClientSize = new System.Drawing.Size(366, 168);
			this.Controls.Add(this.m_labelCalibrationPrompt);
			this.Controls.Add(m_drivercheckboxSaveImages);
			this.Controls.Add(m_driverdroplistCalibration);
			this.Controls.Add(m_driverbuttonCancel);
			this.Controls.Add(m_driverbuttonOk);
			this.Controls.Add(m_driverlabelType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalibrationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Calibration";
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>Constructor.</summary>
		public CalibrationForm()
		{
			InitializeComponent();

			// These IDs are the ones ReportLabels picks out below; the prompt IDs fill the cached
			// prompt fields rather than a control.
			this.RegisteredLabels.Add("calibration_title");
			this.RegisteredLabels.Add("calibration_prompt_image");
			this.RegisteredLabels.Add("calibration_prompt_mechanical");
			this.RegisteredLabels.Add("calibration_prompt_udds");
			this.RegisteredLabels.Add("calibration_prompt_magnification");
			this.RegisteredLabels.Add("calibration_prompt_flatbedimage");
			this.RegisteredLabels.Add("calibration_prompt_flatbedmechanical");
			this.RegisteredLabels.Add("mainform");

			// Calibrate is set here and set again on every OK click.
			m_scanningform = new ScanningForm(false);
			m_scanningform.Calibrate = true;
			this.ChildForms.Add(m_scanningform);
		}


		/// <summary>Indicates that DialogClearArgs has been received.</summary>
		/// <param name="a_dialogclearargs">Dialog control args.</param>
		public override void DialogClear(DialogClearArgs a_dialogclearargs)
		{
			if (null == a_dialogclearargs)
			{
				Log.WriteMessage("Null argument: a_dialogclearargs");
				throw new ArgumentNullException();
			}

			// Dialog types other than "calibrate" are ignored.
			switch (a_dialogclearargs.DialogType)
			{
				case "calibrate":
				{
					// Clear out scanning dialog...
					m_scanningform.Hide();

					// If the calibration was successful then close the form.
					if (m_scanningform.CalibrateSuccess)
					{
						// On failure only the scanning form is hidden, so this dialog stays open
						// for another try.
						Hide();
					}

				}break;
			}
		}

		/// <summary>Indicates that DialogShowArgs has been received.</summary>
		/// <param name="a_dialogshowargs">Dialog show args.</param>
		public override void DialogShow(DialogShowArgs a_dialogshowargs)
		{
			if (null == a_dialogshowargs)
			{
				Log.WriteMessage("Null argument: a_dialogshowargs");
				throw new ArgumentNullException();
			}

			switch (a_dialogshowargs.DialogType)
			{
				case "calibrate":
				{
					// Only the "none" message type shows the scanning form; other message types
					// for this dialog do nothing here.
					if ("none" == a_dialogshowargs.MessageType)
					{
						m_scanningform.ShowForm(this, a_dialogshowargs.DialogType);
					}

				}break;
			}
		}


		/// <summary>Respond to the reporting of values.</summary>
		/// <param name="a_reportvaluesargs">Standard ReportValuesArgs class.</param>
		protected override void ReportValues(ReportValuesArgs a_reportvaluesargs)
		{
			base.ReportValues(a_reportvaluesargs);

			foreach(ValueItem valueitem in a_reportvaluesargs.ValueItems)
			{
				// A calibrationtype value is not stored; UpdatePrompt reads the drop list's
				// SelectedValue instead.
				switch (valueitem.ID)
				{
					case "firmware":
					{
						// Stays null until reported, and null counts as non-flatbed in
						// UpdatePrompt.
						m_strFirmware = valueitem.Value;
						UpdatePrompt();

					} break;
					case "calibrationtype":
					{
						UpdatePrompt();

					} break;
				}
			}
		}

		/// <summary>Respond to the reporting of labels.</summary>
		/// <param name="a_reportlabelsargs">Standard ReportLabelsArgs class.</param>
		protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
		{
			base.ReportLabels(a_reportlabelsargs);

			foreach (LabelItem labelitem in a_reportlabelsargs.LabelItems)
			{
				switch (labelitem.ID)
				{
					// Cached prompt texts are not displayed until the next UpdatePrompt call, so a
					// label report alone does not change the visible prompt.
					case "calibration_prompt_flatbedimage":
						m_strPromptFlatbedImg = labelitem.Text;
						break;
					case "calibration_prompt_flatbedmechanical":
						m_strPromptFlatbedMech = labelitem.Text;
						break;
					case "calibration_prompt_image":
						m_strPromptImg = labelitem.Text;
						break;
					case "calibration_prompt_mechanical":
						m_strPromptMech = labelitem.Text;
						break;
					case "calibration_prompt_udds":
						m_strPromptUdds = labelitem.Text;
						break;
					case "calibration_prompt_magnification":
						m_strPromptMagnification = labelitem.Text;
						break;
					case "calibration_title":
						Text = labelitem.Text;
						break;
					case "mainform":
						// The "mainform" label is the caption of the child scanning form, not of
						// this dialog.
						m_scanningform.Text = labelitem.Text;
						break;
				}
			}
		}


		/// <summary>A setting change event has been delegated to this class for handling.</summary>
		/// <param name="a_objectSender">Setting object.</param>
		/// <param name="a_settingchangedeventargs">Event arguments</param>
		private void CalibrationForm_SettingChanged(object a_objectSender, SettingChangedEventArgs a_settingchangedeventargs)
		{
			// Both the drop list and the Save images check box route their changes through here to
			// the base class SettingChanged.
			SettingChanged(a_objectSender, a_settingchangedeventargs);
		}


		/// <summary>User clicked OK button...</summary>
		/// <param name="a_objectSender">Trigger for event.</param>
		/// <param name="a_eventargs">Empty EventArgs.</param>
		private void m_driverbuttonOk_Click(object a_objectSender, EventArgs a_eventargs)
		{
			m_scanningform.Calibrate = true;  // no preview - calibrate.

			// Log and success-message flag are reset before each run so one attempt does not carry
			// state into the next.
			m_scanningform.SetLog = "";

			// initialize class member variable.
			m_scanningform.SkipCalibrateSuccessMessage = false;

			// Start first scan to begin the whole process.
			CalibrateBegin();
		}


		/// <summary>User clicked "Cancel" button...</summary>
		/// <param name="a_objectSender">Trigger for event.</param>
		/// <param name="a_eventargs">Empty EventArgs.</param>
		private void m_driverbuttonCancel_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Hide instead of Close, so the instance and its scanning form stay alive.
			Hide();
		}

		/// <summary>The Form was shown</summary>
		/// <param name="a_eventargs">An empty EventArgs instance.</param>
		protected override void OnShown(System.EventArgs a_eventargs)
		{
			base.OnShown(a_eventargs);
			// Selection or firmware may have changed while hidden, so the prompt is rebuilt each
			// time the form appears.
			UpdatePrompt();

			if(m_driverdroplistCalibration != null)
			{
				m_driverdroplistCalibration.Focus();
			}
		}

		/// <summary>The form is closing.</summary>
		/// <param name="a_formclosingeventargs">Standard FormClosingEventArgs class.</param>
		protected override void OnFormClosing(FormClosingEventArgs a_formclosingeventargs)
		{
			// A user close (title bar X or Alt+F4) is handled exactly like Cancel, which hides the
			// form.
			if (CloseReason.UserClosing == a_formclosingeventargs.CloseReason)
			{
				// fake a cancel button press.
				m_driverbuttonCancel_Click(null, new EventArgs());
			}

			// Every close except one made while the application exits is cancelled, so the form is
			// never destroyed by the user.
			if (CloseReason.ApplicationExitCall != a_formclosingeventargs.CloseReason)
			{
				a_formclosingeventargs.Cancel  = true;
			}

			base.OnFormClosing(a_formclosingeventargs);
		}

		/// <summary>Update the prompt.</summary>
		private void UpdatePrompt()
		{
			// No selection leaves the prompt text as it was.
			if(m_driverdroplistCalibration.SelectedValue != null)
			{
				string strSelectedValue = m_driverdroplistCalibration.SelectedValue.ToString();
				switch (strSelectedValue)
				{
					// Example: "image" with firmware "flatbed" shows the flatbed image prompt; any
					// other firmware, including none reported yet, shows the plain image prompt.
					// Selected values not listed here leave the text unchanged.
					case "image":
						if ("flatbed" == m_strFirmware)
						{
							m_labelCalibrationPrompt.Text = m_strPromptFlatbedImg;
						}
						else
						{
							m_labelCalibrationPrompt.Text = m_strPromptImg;
						}
					break;
					case "mechanical":
						if ("flatbed" == m_strFirmware)
						{
							m_labelCalibrationPrompt.Text = m_strPromptFlatbedMech;
						}
						else
						{
							m_labelCalibrationPrompt.Text = m_strPromptMech;
						}
						break;
					case "udds":
						m_labelCalibrationPrompt.Text = m_strPromptUdds;
						break;
					case "magnification":
						m_labelCalibrationPrompt.Text = m_strPromptMagnification;
						break;
				}
			}
		}
	}
}
