/*
 * Runs a modal dialog that collects a profile name and an image for that profile. On load it fills
 * two parallel lists from image files in a "profiles\<model>" folder beside the executing assembly
 * and in the profiles directory: one list holds the loaded images and the other their paths, and
 * position i in each matches entry i of the drop list. Browsing copies a chosen file into the
 * profiles directory and appends it to both lists. ModelName, ProfilesDirectory and Profiles are
 * read by LoadImages and the Save handler, so set them before showing the form. The Save handler
 * can set m_blCancelClose, and OnClosing uses it to keep the dialog open once.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>
	/// Summary description for ProfileSave.
	/// </summary>
	public class ProfileFormSave : DriverFormBase
	{
	    /// <summary>
	    /// Kept in step with m_arraylistImageFiles: entry i is the image loaded from path i.
	    /// </summary>
	    private ArrayList               m_arraylistImages;
		private ArrayList               m_arraylistImageFiles;
		/// <summary>
		/// If the caller sets this before the form loads, LoadImages selects that path instead of
		/// the first image.
		/// </summary>
		private String                  m_strSelectedImageFile;
        
		/// <summary>
		/// Searched by name in the Save handler, so it must be assigned before Save is clicked.
		/// </summary>
		private ArrayList               m_arraylistProfiles;
        /// <summary>
        /// A format string with the typed name as {0}, filled from the labels in ReportLabels.
        /// </summary>
        private string                  m_strProfileOverwriteConfirm;
        private string                  m_strProfileOverwriteDeny;

		/// <summary>
		/// Set by the Save click to block the close that the Save button's OK DialogResult starts;
		/// OnClosing clears it, so it blocks one close only.
		/// </summary>
		private bool                    m_blCancelClose;
		private String                  m_strModelName;
		private String                  m_strProfilesDirectory;

		/// <summary>
		/// The text and caret position are captured on each KeyPress before the key is applied, and
		/// TextChanged restores them when the new text is too long.
		/// </summary>
		private String                  m_strProfileName;
		private int                     m_iSelectionStart;

		private System.ComponentModel.IContainer components;
		private DriverButton m_driverbuttonCancel;
		private DriverButton m_driverbuttonSave;
		private TextBox m_textboxProfileName;
		private DriverLabel m_driverlabelName;
		private DriverButton m_driverbuttonBrowseImages;
		
		private ImageDropList m_imagedroplist;
		private DriverGroupBox m_drivergroupboxGraphic;

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ProfileFormSave() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            // These IDs match the cases handled in ReportLabels.
            RegisteredLabels.Add("profilessaveas_title");
            RegisteredLabels.Add("profiles_overwriteconfirm");
            RegisteredLabels.Add("profiles_overwritedeny");
		}

		public string ProfileText {
		    get {
				return m_textboxProfileName.Text;
			}
		    set { 
                m_textboxProfileName.Text = value;
                m_textboxProfileName.SelectAll();

                // Assigning Text has already raised TextChanged, so this untrimmed check sets the
                // final state; for example, a value of three spaces leaves Save enabled.
                m_driverbuttonSave.Enabled = !String.IsNullOrEmpty(m_textboxProfileName.Text);
		    }
		}

		/// <summary>
		/// OnShown event of the Dialog, focuses the profile name.
		/// </summary>
		/// <param name="a_eventargs"></param>
		protected override void OnShown(EventArgs a_eventargs)
		{
			base.OnShown(a_eventargs);

			m_textboxProfileName.Focus();
			// Selecting the whole name makes typing replace the preset text.
			m_textboxProfileName.SelectAll();
		}

		/// <summary>
		/// OnLoad event of the Dialog, loads the available images.
		/// </summary>
		protected override void OnLoad(EventArgs a_eventargs)
		{
			base.OnLoad(a_eventargs);

			// The lists are created here, so the browse handler works only after OnLoad has run.
			m_arraylistImages = new ArrayList();
			m_arraylistImageFiles = new ArrayList();

			LoadImages();
		}

		protected override void OnClosing(CancelEventArgs a_canceleventarg)
		{
			// The flag is read and then reset, so a later close attempt goes through unless Save
			// sets it again.
			a_canceleventarg.Cancel = m_blCancelClose;

			m_blCancelClose = false;

			base.OnClosing(a_canceleventarg);
		}

		protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
		{
			base.ReportLabels(a_reportlabelsargs);

			foreach(LabelItem tempLabelItem in a_reportlabelsargs.LabelItems)
				switch(tempLabelItem.ID)
				{
					case "profilessaveas_title":
						this.Text = tempLabelItem.Text;
						break;
                    case "profiles_overwritedeny":
						m_strProfileOverwriteDeny = tempLabelItem.Text;
						break;
					case "profiles_overwriteconfirm":
						m_strProfileOverwriteConfirm = tempLabelItem.Text;
						break;
				}
		}

		public string  ImageFile {
			get {
				return m_strSelectedImageFile;
			}
			set {
				m_strSelectedImageFile = value;
			}
		}

		public ArrayList Profiles
		{
			set
			{
				m_arraylistProfiles = value;
			}
		}

		public string ModelName {
			get {
				return m_strModelName;
			}
			set {
				m_strModelName = value;
			}
		}

		public string ProfilesDirectory
		{
			get
			{
				return m_strProfilesDirectory;
			}
			set
			{
				m_strProfilesDirectory = value;
			}
		}

		private void m_textboxProfileName_TextChanged(object a_objectSender, EventArgs a_eventargs) {
			// MaxLength limits characters, but this limits UTF-8 bytes: 20 characters that take 3
			// bytes each make 60 bytes and are kept, while a 21st makes 63 and the text reverts to
			// the KeyPress snapshot.
			if (Encoding.UTF8.GetByteCount(m_textboxProfileName.Text) > 60) {
				m_textboxProfileName.Text = m_strProfileName;
				m_textboxProfileName.SelectionStart = m_iSelectionStart;
			}
            // Only spaces are trimmed, so a name made only of spaces keeps Save disabled here.
            m_driverbuttonSave.Enabled = m_textboxProfileName.Text.Trim(' ').Length > 0;
		}

		private void m_textboxProfileName_KeyPress(object a_objectSender, KeyPressEventArgs a_keypresseventargs) {
			m_strProfileName = m_textboxProfileName.Text;
			m_iSelectionStart = m_textboxProfileName.SelectionStart;

			if (System.Text.Encoding.UTF8.GetByteCount(m_textboxProfileName.Text) > 60) {
				a_keypresseventargs.Handled = true;
			}
		}

		private void m_imagedroplist_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs) {
			// SelectedIndex is -1 when nothing is selected, and then the current path is kept.
			if (m_imagedroplist.SelectedIndex >= 0)
				m_strSelectedImageFile = m_arraylistImageFiles[m_imagedroplist.SelectedIndex].ToString();
		}

		private void m_driverbuttonBrowseImages_Click(object a_objectSender, EventArgs a_eventargs) {
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "All image files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog(this) == DialogResult.OK) {
				// The directory is created so that the copy below has a target folder.
				String strCopyTo = OsFile.PathSet(m_strProfilesDirectory);
				if (!System.IO.Directory.Exists(strCopyTo)) {
					System.IO.Directory.CreateDirectory(strCopyTo);
				}

				strCopyTo = OsFile.PathAppend(strCopyTo, System.IO.Path.GetFileName(openFileDialog.FileName));
				// A file of the same name that is already there is not overwritten. The existing
				// copy is selected instead, and IndexOf returns -1 if that path was not loaded,
				// which clears the selection.
				if (!System.IO.File.Exists(strCopyTo)) {
					System.IO.File.Copy(openFileDialog.FileName, strCopyTo);

					m_strSelectedImageFile = strCopyTo;

					m_arraylistImageFiles.Add(m_strSelectedImageFile);
					m_arraylistImages.Add(Image.FromFile(m_strSelectedImageFile));

					m_imagedroplist.Images = m_arraylistImages;
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
				else {
					m_strSelectedImageFile = strCopyTo;
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
			}
		}

		/// <summary>
		/// Runs before the close started by the Save button's OK result. Names are compared
		/// case-insensitively, and only the first matching profile is checked. A read-only match
		/// shows a message and keeps the dialog open. Any other match asks the user with No as the
		/// default button, and every answer except No lets the dialog close so the profile is
		/// overwritten.
		/// </summary>
		private void m_driverbuttonSave_Click(object a_objectSender, EventArgs a_eventargs) {
			//see if we're going to overwrite an existing profile!
			foreach (Profile profile in m_arraylistProfiles)
				if (profile.Text.ToLowerInvariant() == m_textboxProfileName.Text.ToLowerInvariant())
				{
                    String text = String.Format(m_strProfileOverwriteDeny , m_textboxProfileName.Text);
                    if (profile.ReadOnly)
                    {
                        Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                        m_blCancelClose = true; //don't close the dialog

                        break;
                    }

                    text = String.Format(m_strProfileOverwriteConfirm , m_textboxProfileName.Text);
                    DialogResult result = Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.No)
						break; //fine, overwrite that file/folder

					m_blCancelClose = true; //don't close the dialog
					break;
				}
		}

		//Load images from the model's template folder and the profiles folder
		private void LoadImages() {
      // Each pattern is searched in turn, so images are grouped by extension in this order.
      string[] strArray = { "*.bmp", "*.gif", "*.jpg", "*.jpeg", "*.png", "*.ico" };
			Image image;
			m_arraylistImages.Clear();
			m_arraylistImageFiles.Clear();

            // The template folder is <assembly folder>\profiles\<model name>.
            string templatesDirectory = System.Reflection.Assembly.GetExecutingAssembly().Location;
            templatesDirectory = Path.GetDirectoryName(templatesDirectory);
            templatesDirectory = OsFile.PathAppend(templatesDirectory, "profiles");
            templatesDirectory = OsFile.PathAppend(templatesDirectory, m_strModelName);

            if (System.IO.Directory.Exists(templatesDirectory)) {
                foreach (string ext in strArray) {
                    string[] file = System.IO.Directory.GetFiles(templatesDirectory, ext);
                    if (file != null) {
                        foreach (string strFileName in file) {
                            try {
                                image = Image.FromFile(strFileName);
                            }
                            catch (OutOfMemoryException) {
                                image = null;
                            }

                            if (image == null)
                                Log.WriteMessage("Could not load image file: " + strFileName);
                            else {
                                m_arraylistImages.Add(image);
                                m_arraylistImageFiles.Add(strFileName);
                            }
                        }
                    }
                }
            }

            // The profiles directory is scanned second, so its images follow the template images
            // in both lists.
            String extraImagesDirectory = OsFile.PathSet(m_strProfilesDirectory);

            if (System.IO.Directory.Exists(extraImagesDirectory)) {
                foreach (string ext in strArray) {
                    string[] file = System.IO.Directory.GetFiles(extraImagesDirectory, ext);
                    if (file != null) {
                        foreach (string strFileName in file) {
                            try {
                                image = Image.FromFile(strFileName);
                            }
                            catch (OutOfMemoryException) {
                                image = null;
                            }

                            if (image == null)
                                Log.WriteMessage("Could not load image file: " + strFileName);
                            else {
                                m_arraylistImages.Add(image);
                                m_arraylistImageFiles.Add(strFileName);
                            }
                        }
                    }
                }
            }

			// With no images found, the drop list keeps its earlier Images value and selection.
			if(m_arraylistImages.Count > 0) {
				m_imagedroplist.Images = m_arraylistImages;

				if (m_strSelectedImageFile == null) {
					m_imagedroplist.SelectedIndex = 0;
					m_strSelectedImageFile = m_arraylistImageFiles[0].ToString();
			}
				else {
					// Gives -1 when the preset path is not among the loaded files.
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_driverbuttonCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverbuttonSave = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_textboxProfileName = new System.Windows.Forms.TextBox();
            this.m_driverlabelName = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
            this.m_imagedroplist = new Velneto.LorsaTix.UI.ImageDropList();
            this.m_driverbuttonBrowseImages = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_drivergroupboxGraphic = new Velneto.LorsaTix.UI.DriverForms.DriverGroupBox();
            this.m_drivergroupboxGraphic.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_driverbuttonCancel
            // 
            this.m_driverbuttonCancel.Access = null;
            this.m_driverbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_driverbuttonCancel.LabelName = "button_cancel";
            this.m_driverbuttonCancel.Location = new System.Drawing.Point(184, 128);
            this.m_driverbuttonCancel.Name = "m_driverbuttonCancel";
            this.m_driverbuttonCancel.SettingName = null;
            this.m_driverbuttonCancel.Size = new System.Drawing.Size(80, 23);
            this.m_driverbuttonCancel.TabIndex = 4;
            this.m_driverbuttonCancel.Text = "Cancel";
            this.m_driverbuttonCancel.ToolTipName = null;
            // 
            // m_driverbuttonSave
            // 
            this.m_driverbuttonSave.Access = null;
            this.m_driverbuttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_driverbuttonSave.LabelName = "shortcutsave";
            this.m_driverbuttonSave.Location = new System.Drawing.Point(96, 128);
            this.m_driverbuttonSave.Name = "m_driverbuttonSave";
            this.m_driverbuttonSave.SettingName = null;
            this.m_driverbuttonSave.Size = new System.Drawing.Size(80, 23);
            this.m_driverbuttonSave.TabIndex = 3;
            this.m_driverbuttonSave.Text = "Save";
            this.m_driverbuttonSave.ToolTipName = null;
            this.m_driverbuttonSave.Click += new System.EventHandler(this.m_driverbuttonSave_Click);
            // 
            // m_textboxProfileName
            // 
            this.m_textboxProfileName.Location = new System.Drawing.Point(8, 28);
            this.m_textboxProfileName.MaxLength = 60;
            this.m_textboxProfileName.Name = "m_textboxProfileName";
            this.m_textboxProfileName.Size = new System.Drawing.Size(256, 20);
            this.m_textboxProfileName.TabIndex = 1;
            this.m_textboxProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textboxProfileName_KeyPress);
            this.m_textboxProfileName.TextChanged += new System.EventHandler(this.m_textboxProfileName_TextChanged);
            // 
            // m_driverlabelName
            // 
            this.m_driverlabelName.Access = null;
            this.m_driverlabelName.LabelName = "profiles_name";
            this.m_driverlabelName.Location = new System.Drawing.Point(6, 8);
            this.m_driverlabelName.Name = "m_driverlabelName";
            this.m_driverlabelName.SettingName = null;
            this.m_driverlabelName.Size = new System.Drawing.Size(254, 16);
            this.m_driverlabelName.TabIndex = 0;
            this.m_driverlabelName.Text = "Shortcut name:";
            this.m_driverlabelName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_imagedroplist
            // 
            this.m_imagedroplist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_imagedroplist.DropDownHeight = 60;
            this.m_imagedroplist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_imagedroplist.FormattingEnabled = true;
            this.m_imagedroplist.Images = null;
            this.m_imagedroplist.IntegralHeight = false;
            this.m_imagedroplist.ItemHeight = 26;
            this.m_imagedroplist.Location = new System.Drawing.Point(8, 20);
            this.m_imagedroplist.Name = "m_imagedroplist";
            this.m_imagedroplist.Size = new System.Drawing.Size(52, 32);
            this.m_imagedroplist.TabIndex = 0;
            this.m_imagedroplist.SelectedIndexChanged += new System.EventHandler(this.m_imagedroplist_SelectedIndexChanged);
            // 
            // m_driverbuttonBrowseImages
            // 
            this.m_driverbuttonBrowseImages.Access = null;
            this.m_driverbuttonBrowseImages.LabelName = "profilesaveimage_browse";
            this.m_driverbuttonBrowseImages.Location = new System.Drawing.Point(148, 29);
            this.m_driverbuttonBrowseImages.Name = "m_driverbuttonBrowseImages";
            this.m_driverbuttonBrowseImages.SettingName = null;
            this.m_driverbuttonBrowseImages.Size = new System.Drawing.Size(98, 23);
            this.m_driverbuttonBrowseImages.TabIndex = 1;
            this.m_driverbuttonBrowseImages.Text = "Browse...";
            this.m_driverbuttonBrowseImages.ToolTipName = null;
            this.m_driverbuttonBrowseImages.UseVisualStyleBackColor = true;
            this.m_driverbuttonBrowseImages.Click += new System.EventHandler(this.m_driverbuttonBrowseImages_Click);
            // 
            // m_drivergroupboxGraphic
            // 
            this.m_drivergroupboxGraphic.Access = null;
            this.m_drivergroupboxGraphic.Controls.Add(this.m_imagedroplist);
            this.m_drivergroupboxGraphic.Controls.Add(this.m_driverbuttonBrowseImages);
            this.m_drivergroupboxGraphic.LabelName = "profiles_graphic";
            this.m_drivergroupboxGraphic.Location = new System.Drawing.Point(10, 56);
            this.m_drivergroupboxGraphic.Name = "m_drivergroupboxGraphic";
            this.m_drivergroupboxGraphic.SettingName = null;
            this.m_drivergroupboxGraphic.Size = new System.Drawing.Size(254, 60);
            this.m_drivergroupboxGraphic.TabIndex = 2;
            this.m_drivergroupboxGraphic.TabStop = false;
            this.m_drivergroupboxGraphic.Text = "Graphic";
            // 
            // ProfileFormSave
            // 
            this.AcceptButton = this.m_driverbuttonSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.m_driverbuttonCancel;
            this.ClientSize = new System.Drawing.Size(272, 158);
            this.Controls.Add(this.m_drivergroupboxGraphic);
            this.Controls.Add(this.m_driverbuttonCancel);
            this.Controls.Add(this.m_driverbuttonSave);
            this.Controls.Add(this.m_textboxProfileName);
            this.Controls.Add(this.m_driverlabelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileFormSave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Save As";
            this.m_drivergroupboxGraphic.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
  }
}
