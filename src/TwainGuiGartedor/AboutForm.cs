/*
 * Shows the about dialog for a scanner driver. It collects text from three base-class reports
 * (labels, values and all-versions) into fields, and `UpdateView` rebuilds the visible labels from
 * those fields after each label or value report. The CD title and version are read from the
 * registry, under a key built from a branding company name (or a fixed vendor path) plus the model
 * directory label. The assembly version is formatted once. `ReportAllVersions` stores version
 * fields and fills the text box but does not call `UpdateView`, so its driver and firmware
 * versions reach the labels only on the next label or value report.
 */
namespace Velneto.LorsaTix.TwainGuiGartedor
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Xml;
	using Microsoft.Win32;
	using Velneto.LorsaTix.UI.DriverForms;
	using Velneto.LorsaTix.OS.XmlTaskInterface;

	/// <summary>
	/// Gartedor TWAIN driver about form.
	/// </summary>
  public class AboutForm:DriverFormBase
  {
    private IContainer components = null;
    private System.Windows.Forms.PictureBox m_pictureboxScanner;
    private System.Windows.Forms.Label m_labelScanner;
    private System.Windows.Forms.Label m_labelVersion;
    private System.Windows.Forms.Label m_labelVersionText;
    private System.Windows.Forms.Label m_labelVersionNumber;
    private DriverLabel m_driverlabelCopyRight;
    private DriverButton m_driverbuttonOk;
    private Velneto.LorsaTix.UI.DriverForms.DriverTextBox m_drivertextboxVersion;

		//------------------------------------------------
		//	local const
		//------------------------------------------------

		//
		// sections names
		//
		// brand about
		//
		private const string m_labelName_modeldir = "modeldir";
		private const string m_labelName_modelname = "modelname";
		//
		// multi section about
		//
		private const string m_labelName_about_title = "about_title";
		private const string m_labelName_about_version = "about_version";
		private const string m_labelName_about_scanner = "about_scanner";
		private const string m_labelName_about_driver = "about_driver";
		private const string m_labelName_about_firmware = "about_firmware";
		private const string m_labelName_about_hippo = "about_hippo";

		//
		// item names
		//
		private const string m_strSerialNumber = "serialnumber";

		/// <summary>
		/// Title and version from the registry; `UpdateView` retries the registry read as long as
		/// either is still null.
		/// </summary>
		private string m_strCDTitle = null;
		private string m_strCDVersionLabel = null;
		/// <summary>
		/// Stays null until the "modeldir" label arrives, and without it no registry lookup is
		/// attempted.
		/// </summary>
		private string m_strModelDir = null;
		private string m_strScannerVersionLabel = null;
		private string m_strDriverVersionLabel = null;
		private string m_strFirmwareVersionLabel = null;
		private string m_strHippoVersionLabel = null;

		/// <summary>
		/// Holds the raw registry string first and is then replaced by its dotted form.
		/// </summary>
		private string m_strCDVersion = null;
		private string m_strScannerModel = null;
		private string m_strScannerSerialNo = null;
		private string m_strDriverVersion = null;
		private string m_strUIVersion = null;
		private string m_strFirmwareVersionAdf = null;
    /// <summary>
    /// The flatbed firmware and flatbed Hippo values are optional; the ADF Hippo value decides
    /// whether a Hippo row is shown at all.
    /// </summary>
    private string m_strFirmwareVersionFlatbed = null;
    private string m_strHippoVersionAdf = null;
    private string m_strHippoVersionFlatbed = null;

		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
    /// <param name="disposing">true indicates the resources should be disposed</param>
    protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
        components = null;
      }
      base.Dispose(disposing);
    }
    //=============================================================================
    //                      Init
    //-----------------------------------------------------------------------------
    //=============================================================================
    #region Init
    private void InitializeComponent()
    {
      this.m_pictureboxScanner = new System.Windows.Forms.PictureBox();
      this.m_labelScanner = new System.Windows.Forms.Label();
      this.m_labelVersion = new System.Windows.Forms.Label();
      this.m_labelVersionText = new System.Windows.Forms.Label();
      this.m_labelVersionNumber = new System.Windows.Forms.Label();
      this.m_driverlabelCopyRight = new DriverLabel();
      this.m_driverbuttonOk = new DriverButton();
      this.m_drivertextboxVersion = new Velneto.LorsaTix.UI.DriverForms.DriverTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxScanner)).BeginInit();
      this.SuspendLayout();
      // 
      // m_pictureboxScanner
      // 
      this.m_pictureboxScanner.Location = new System.Drawing.Point(8, 14);
      this.m_pictureboxScanner.Name = "m_pictureboxScanner";
      this.m_pictureboxScanner.Size = new System.Drawing.Size(32, 32);
      this.m_pictureboxScanner.TabIndex = 0;
      this.m_pictureboxScanner.TabStop = false;
      // 
      // m_labelScanner
      // 
      this.m_labelScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_labelScanner.Location = new System.Drawing.Point(48, 8);
      this.m_labelScanner.Name = "m_labelScanner";
      this.m_labelScanner.Size = new System.Drawing.Size(370, 18);
      this.m_labelScanner.TabIndex = 0;
      this.m_labelScanner.Text = "Velneto i1310/i1320 Scanner";
      // 
      // m_labelVersion
      // 
      this.m_labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_labelVersion.Location = new System.Drawing.Point(48, 34);
      this.m_labelVersion.Name = "m_labelVersion";
      this.m_labelVersion.Size = new System.Drawing.Size(370, 18);
      this.m_labelVersion.TabIndex = 1;
      this.m_labelVersion.Text = "Version {0}";
      // 
      // m_labelVersionText
      // 
      this.m_labelVersionText.Location = new System.Drawing.Point(48, 68);
      this.m_labelVersionText.Name = "m_labelVersionText";
      this.m_labelVersionText.Size = new System.Drawing.Size(120, 64);
      this.m_labelVersionText.TabIndex = 2;
      this.m_labelVersionText.Text = "Scanner:\r\nDriver:\r\nFirmware:\r\nImaging:";
      // 
      // m_labelVersionNumber
      // 
      this.m_labelVersionNumber.Location = new System.Drawing.Point(170, 68);
      this.m_labelVersionNumber.Name = "m_labelVersionNumber";
      this.m_labelVersionNumber.Size = new System.Drawing.Size(248, 64);
      this.m_labelVersionNumber.TabIndex = 3;
      this.m_labelVersionNumber.Text = "i1320  /  12345678\r\n7.59  /  0.8\r\n0.29\r\n7.3.0.10";
      // 
      // m_driverlabelCopyRight
      // 
      this.m_driverlabelCopyRight.Access = null;
      this.m_driverlabelCopyRight.LabelName = "about_copyright";
      this.m_driverlabelCopyRight.Location = new System.Drawing.Point(48, 200);
      this.m_driverlabelCopyRight.Name = "m_driverlabelCopyRight";
      this.m_driverlabelCopyRight.SettingName = null;
      this.m_driverlabelCopyRight.Size = new System.Drawing.Size(370, 32);
      this.m_driverlabelCopyRight.TabIndex = 4;
      this.m_driverlabelCopyRight.Text = "Copyright © 2006-2006 Nordanix Velneto Company";
      // 
      // m_driverbuttonOk
      // 
      this.m_driverbuttonOk.Access = null;
      this.m_driverbuttonOk.LabelName = "ok";
      this.m_driverbuttonOk.Location = new System.Drawing.Point(344, 234);
      this.m_driverbuttonOk.Name = "m_driverbuttonOk";
      this.m_driverbuttonOk.SettingName = null;
      this.m_driverbuttonOk.Size = new System.Drawing.Size(76, 23);
      this.m_driverbuttonOk.TabIndex = 5;
      this.m_driverbuttonOk.Text = "Ok";
      this.m_driverbuttonOk.ToolTipName = null;
      this.m_driverbuttonOk.UseVisualStyleBackColor = true;
      this.m_driverbuttonOk.Click += new System.EventHandler(this.m_driverbuttonOk_Click);
      // 
      // m_drivertextboxVersion
      // 
      this.m_drivertextboxVersion.Access = null;
      this.m_drivertextboxVersion.BackColor = System.Drawing.SystemColors.Control;
      this.m_drivertextboxVersion.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_drivertextboxVersion.Location = new System.Drawing.Point(50, 60);
      this.m_drivertextboxVersion.Multiline = true;
      this.m_drivertextboxVersion.Name = "m_drivertextboxVersion";
      this.m_drivertextboxVersion.ReadOnly = true;
      this.m_drivertextboxVersion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.m_drivertextboxVersion.SettingName = "";
      this.m_drivertextboxVersion.Size = new System.Drawing.Size(370, 132);
      this.m_drivertextboxVersion.TabIndex = 6;
      this.m_drivertextboxVersion.Text = "Scanner Model: i1120";
      // 
      // AboutForm
      // 
      this.AcceptButton = this.m_driverbuttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(426, 264);
      this.Controls.Add(this.m_drivertextboxVersion);
      this.Controls.Add(this.m_driverbuttonOk);
      this.Controls.Add(this.m_driverlabelCopyRight);
      this.Controls.Add(this.m_labelVersionText);
      this.Controls.Add(this.m_labelVersion);
      this.Controls.Add(this.m_labelScanner);
      this.Controls.Add(this.m_pictureboxScanner);
      this.Controls.Add(this.m_labelVersionNumber);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "About";
      ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxScanner)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		/// <summary>
		/// constructor
		/// </summary>
    public AboutForm()
      : base()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

			//
			// register labels
			//
			RegisteredLabels.Add( m_labelName_modeldir);
			RegisteredLabels.Add( m_labelName_modelname);
			RegisteredLabels.Add( m_labelName_about_title);
			RegisteredLabels.Add( m_labelName_about_version);
			RegisteredLabels.Add( m_labelName_about_scanner);
			RegisteredLabels.Add( m_labelName_about_driver);
			RegisteredLabels.Add( m_labelName_about_firmware);
			RegisteredLabels.Add( m_labelName_about_hippo);

			//
			// register settings
			//
			RegisteredSettings.Add( m_strSerialNumber);

			// The image comes from a base-class property, set after `InitializeComponent` has
			// created the picture box.
			m_pictureboxScanner.Image = BitmapScannerLarge;
		}

    #endregion
		/// <summary>
		/// respond to a ReportValues message
		/// </summary>
		/// <param name="a_reportvaluesargs"></param>
		protected override void ReportValues( ReportValuesArgs a_reportvaluesargs)
		{
			base.ReportValues( a_reportvaluesargs);

			// Only the serial number item is kept; any other reported IDs fall through the switch
			// unused.
			foreach ( ValueItem valueitem in a_reportvaluesargs.ValueItems)
			{
				switch ( valueitem.ID)
				{
					case m_strSerialNumber:
					{
						m_strScannerSerialNo = valueitem.Value;
					}
					break;
				}
			}

			// Refreshes the labels so that the serial number appears next to the model name.
			UpdateView();
		}

		/// <summary>
		/// respond to a ReportLabels message
		/// </summary>
		/// <param name="a_reportlabelsargs"></param>
		protected override void ReportLabels( ReportLabelsArgs a_reportlabelsargs)
		{
			base.ReportLabels( a_reportlabelsargs);

			foreach ( LabelItem labelitem in a_reportlabelsargs.LabelItems)
			{
				switch ( labelitem.ID)
				{
					case m_labelName_about_title:
					{
						// The title label sets the window caption at once instead of being stored
						// for `UpdateView`.
						Text = labelitem.Text;
					}
					break;
					case m_labelName_about_version:
					{
						m_strCDVersionLabel = labelitem.Text;
					}
					break;
					case m_labelName_about_scanner:
					{
						m_strScannerVersionLabel = labelitem.Text;
					}
					break;
					case m_labelName_about_driver:
					{
						m_strDriverVersionLabel = labelitem.Text;
					}
					break;
					case m_labelName_about_firmware:
					{
						m_strFirmwareVersionLabel = labelitem.Text;
					}
					break;
					case m_labelName_about_hippo:
					{
						m_strHippoVersionLabel = labelitem.Text;
					}
					break;
					case m_labelName_modeldir:
					{
						// Arrival of the model directory lets the next `UpdateView` try the
						// registry read.
						m_strModelDir = labelitem.Text;
					}
					break;
					case m_labelName_modelname:
					{
						m_strScannerModel = labelitem.Text;
					}
					break;
				}
			}
			UpdateView();
		}

		/// <summary>
		/// respond to a ReportAllVersions message
		/// </summary>
		/// <param name="a_reportallversionsargs"></param>
		protected override void ReportAllVersions( ReportAllVersionsArgs a_reportallversionsargs)
		{
			base.ReportAllVersions( a_reportallversionsargs);

			// These fields are only stored here; the labels pick them up when `UpdateView` next
			// runs.
			m_strDriverVersion = a_reportallversionsargs.DriverVersion;
			m_strFirmwareVersionAdf = a_reportallversionsargs.FirmwareVersionAdf;
      m_strFirmwareVersionFlatbed = a_reportallversionsargs.FirmwareVersionFlatbed;
      m_strHippoVersionAdf = a_reportallversionsargs.HippoVersionAdf;
      m_strHippoVersionFlatbed = a_reportallversionsargs.HippoVersionFlatbed;

			// Splitting on '\n' alone leaves a trailing '\r' on each line if the text uses "\r\n"
			// separators.
			string[] strValues = a_reportallversionsargs.AllVersions.Split( '\n');
			
			m_drivertextboxVersion.Lines = strValues;
		}

		/// <summary>
		/// update the view
		/// </summary>
		private void UpdateView()
		{
			// Once both title and version are non-null, later calls skip the resource and registry
			// work entirely.
			if ( (m_strCDVersion == null) || (m_strCDTitle == null))
			{
				if ( m_strModelDir != null)
				{
					try
					{
						//
						// get the company info
						//
						string strBranding = Velneto.LorsaTix.OS.Resource.GetStringData( System.Reflection.Assembly.GetExecutingAssembly().Location, "BRAND");
						string strCompanyName = null;

						RegistryKey keyModel = null;

						if ( strBranding != null)
						{
							try
							{
								XmlDocument doc = new XmlDocument();
								doc.LoadXml( strBranding);

								// The document's first child is treated as the root, and its
								// children are scanned. Only a non-empty "companyname" node is
								// used, and the last such node wins.
								XmlNode rootNode = doc.FirstChild;

								for ( XmlNode brandingNode = rootNode.FirstChild; brandingNode != null; brandingNode = brandingNode.NextSibling)
								{
									if ( brandingNode.InnerText != null && (brandingNode.InnerText != ""))
									{
										switch ( brandingNode.Name)
										{
											case "companyname":
											{
												strCompanyName = brandingNode.InnerText;
											}
												break;

											default:
												break;
										}
									}
								}
							}
							catch( Exception e)
							{
								Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Error parsing string: " + strBranding);
								Velneto.LorsaTix.OS.Logging.Log.WriteMessage( e.Message);
								// Returning here skips all label updates for this call, not just
								// the registry read.
								return;
							}

							// If no companyname node was found, the null name concatenates as an
							// empty string into the key path.
							keyModel = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\" + strCompanyName + @"\Scanners\Setting\" + m_strModelDir);
						}
						else
						{
							keyModel = Registry.LocalMachine.OpenSubKey( @"SOFTWARE\Nordanix Velneto\Scanners\Setting\" + m_strModelDir);
						}

						if ( keyModel != null)
						{
							m_strCDTitle = keyModel.GetValue( "CDTITLE") as string;
							m_strCDVersion = keyModel.GetValue( "CDVERSION") as string;

							// A null or non-numeric value throws and lands in the outer catch. By
							// then the raw string is already stored, so the view shows it
							// unformatted.
							long lCDVersion = int.Parse( m_strCDVersion);

							m_strCDVersion = ( lCDVersion / 1000000).ToString();
							m_strCDVersion += "." + ( lCDVersion % 1000000 / 10000).ToString();
							if ( lCDVersion % 100 != 0)
							{
								m_strCDVersion += "." + ( lCDVersion % 10000 / 100).ToString();
								m_strCDVersion += "." + ( lCDVersion % 100).ToString();
							}
							else if ( (lCDVersion % 10000 / 100) != 0)
							{
								m_strCDVersion += "." + ( lCDVersion % 10000 / 100).ToString();
							}
						}
					}
					catch (Exception e)
					{
            Velneto.LorsaTix.OS.Logging.Log.WriteMessage("Failed generate about information");
						Velneto.LorsaTix.OS.Logging.Log.WriteMessage( e.Message);
					}
				}
			}

      if ( m_strUIVersion == null)
      {
        //
        // get the UI version
        //
        Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

        m_strUIVersion = version.Major.ToString();
        m_strUIVersion += "." + version.Minor.ToString();
        if ( version.Revision != 0)
        {
          m_strUIVersion += "." + version.Build.ToString();
          m_strUIVersion += "." + version.Revision.ToString();
        }
        else if ( version.Build != 0)
        {
          m_strUIVersion += "." + version.Build.ToString();
        }
      }
			
			// Null fields concatenate as empty text, so the labels can be partly blank until every
			// report has arrived.
			m_labelScanner.Text = m_strCDTitle;
			m_labelVersion.Text = m_strCDVersionLabel + " " + m_strCDVersion;
			// The rows of this caption label must line up with the rows of `m_labelVersionNumber`:
			// scanner, driver, firmware, then optionally Hippo.
			m_labelVersionText.Text = m_strScannerVersionLabel + '\n' + m_strDriverVersionLabel + '\n' + m_strFirmwareVersionLabel;
      //
      // check if the Hippo version is not empty
      //
      if( !string.IsNullOrEmpty( m_strHippoVersionAdf))
      {
        m_labelVersionText.Text += '\n' + m_strHippoVersionLabel;
      }

			m_labelVersionNumber.Text = m_strScannerModel;
			if ( !string.IsNullOrEmpty( m_strScannerSerialNo))
			{
				// The serial number is appended only when it is non-empty; otherwise the model
				// name stands alone.
				m_labelVersionNumber.Text += " / " + m_strScannerSerialNo;
			}
			m_labelVersionNumber.Text +=  '\n';

			// Driver version from the version report, followed by this UI assembly's own version.
			m_labelVersionNumber.Text += m_strDriverVersion + " / " + m_strUIVersion + '\n';
			m_labelVersionNumber.Text += m_strFirmwareVersionAdf;
      //
      // append the flatbed FW version if not empty
      //
      if( !string.IsNullOrEmpty( m_strFirmwareVersionFlatbed))
      {
        m_labelVersionNumber.Text += " / " + m_strFirmwareVersionFlatbed;
      }
      //
      // add a new line
      //
      m_labelVersionNumber.Text += '\n';
      //
      // add the Hippo FW version
      //
      m_labelVersionNumber.Text += m_strHippoVersionAdf;
      //
      // append the flatbed Hippo version if not empty
      //
      if ( !string.IsNullOrEmpty( m_strHippoVersionFlatbed))
      {
        m_labelVersionNumber.Text += " / " + m_strHippoVersionFlatbed;
      }
    }

		//------------------------------------------------
		//	event handlers
		//------------------------------------------------

		/// <summary>
		/// respond to ok button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_driverbuttonOk_Click(object sender, System.EventArgs e)
		{
			// Closing the dialog is the only action of the OK button, which is also the form's
			// accept button.
			Close();
		}
	}
}
