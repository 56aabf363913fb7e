/*
 * Lets the user rename a profile and choose a picture for it from a drop list. OnLoad fills two
 * parallel lists, images and their file paths, first from a "profiles" folder named after the
 * model beside the running assembly, then from the profiles directory. Browse copies a picked file
 * into the profiles directory and adds it to both lists. The caller must set ModelName,
 * ProfilesDirectory, Profiles, ImageFile and ProfileText before showing the dialog. On OK the
 * result is Yes, Cancel or OK, depending on whether the name and image changed; a clash with an
 * existing profile name blocks the close through the OnClosing flag.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.UI;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;


namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public class ProfileFormRename : DriverFormBase
	{
		private System.Collections.ArrayList m_arraylistProfiles;
		/// <summary>
		/// Raised by the Rename click handler on a name clash and cleared by the next OnClosing.
		/// </summary>
		private bool m_blCancelClose;

		private string m_strProfileOverwriteConfirm;
		private string m_strProfileOverwriteDeny;
		/// <summary>
		/// Original name, recorded by the ProfileText setter, used to detect an unchanged name.
		/// </summary>
		private string m_strSaveProfileText;
		private string m_strProfileName;
		private int m_iSelectionStart;
		/// <summary>
		/// Kept index-aligned with m_arraylistImageFiles, since a drop-list index is used to look
		/// up the file path.
		/// </summary>
		private System.Collections.ArrayList m_arraylistImages;
		private System.Collections.ArrayList m_arraylistImageFiles;
		private string m_strSelectedImageFile;
		private string m_strProfilesDirectory;
		private string m_strModelName;
		/// <summary>
		/// Image path as it was when the dialog appeared, compared on OK to tell whether only the
		/// image changed.
		/// </summary>
		private string m_strSaveImageFile;

		private System.ComponentModel.Container components = null;
		private Velneto.LorsaTix.UI.DriverForms.DriverButton m_driverbuttonCancel;
		private Velneto.LorsaTix.UI.DriverForms.DriverButton m_driverbuttonRename;
		private System.Windows.Forms.TextBox m_textboxProfileName;
		private Velneto.LorsaTix.UI.DriverForms.DriverLabel m_driverlabelName;
		private DriverGroupBox m_drivergroupboxGraphic;
		private ImageDropList m_imagedroplist;
		private DriverButton m_driverbuttonBrowseImages;

		public ProfileFormRename()
		{
			InitializeComponent();
			RegisteredLabels.Add("profilesrename_title");
			RegisteredLabels.Add("profiles_overwritedeny");
			RegisteredLabels.Add("profiles_overwritedenyalreadyexist");
		}

		protected override void OnShown(EventArgs a_eventargs)
		{
			base.OnShown(a_eventargs);
			m_textboxProfileName.Focus();
			m_textboxProfileName.SelectAll();
			// Captured after OnLoad, so a default first image picked by LoadImages when ImageFile
			// was null counts as unchanged.
			m_strSaveImageFile = m_strSelectedImageFile;
		}

		protected override void OnLoad(EventArgs a_eventargs)
		{
			base.OnLoad(a_eventargs);
			m_arraylistImages = new ArrayList();
			m_arraylistImageFiles = new ArrayList();
			LoadImages();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs a_canceleventarg)
		{
			a_canceleventarg.Cancel = m_blCancelClose;
			m_blCancelClose = false;	// Reset property
			base.OnClosing(a_canceleventarg);
		}

		protected override void ReportLabels(Velneto.LorsaTix.OS.XmlTaskInterface.ReportLabelsArgs a_reportlabelsargs)
		{
			base.ReportLabels(a_reportlabelsargs);
			foreach(LabelItem eachitem in a_reportlabelsargs.LabelItems)
			{
				switch(eachitem.ID)
				{
					case "profilesrename_title": this.Text = eachitem.Text; break;
					case "profiles_overwritedeny": m_strProfileOverwriteDeny = eachitem.Text; break;
					case "profiles_overwritedenyalreadyexist": m_strProfileOverwriteConfirm = eachitem.Text; break;
				}
			}
		}

		private void m_textboxProfileName_TextChanged(object a_objectSender, System.EventArgs a_eventargs)
		{
			// Limits the name to 60 UTF-8 bytes as well as 60 characters. For example, 30 "ü" are
			// 60 bytes; a 31st makes 62, and the saved text and caret are restored.
			if(System.Text.Encoding.UTF8.GetByteCount(m_textboxProfileName.Text) > 60)
			{
				m_textboxProfileName.Text = m_strProfileName;
				m_textboxProfileName.SelectionStart = m_iSelectionStart;
			}
			// Spaces are trimmed here, so a name made only of spaces keeps Rename disabled.
			m_driverbuttonRename.Enabled = m_textboxProfileName.Text.Trim(' ').Length > 0;
		}

		private void m_textboxProfileName_KeyPress(object a_objectSender, System.Windows.Forms.KeyPressEventArgs a_keypresseventargs)
		{
			m_strProfileName = m_textboxProfileName.Text;
			m_iSelectionStart = m_textboxProfileName.SelectionStart;
			if(System.Text.Encoding.UTF8.GetByteCount(m_textboxProfileName.Text) > 60)
				a_keypresseventargs.Handled = true;
		}

		private void m_driverbuttonRename_Click(object a_objectSender, System.EventArgs a_eventargs)
		{
			// The name comparison is exact, so a change in case alone counts as a new name. An
			// unchanged name returns Yes if the image differs, otherwise Cancel, in place of the
			// button's OK.
			if(m_strSaveProfileText == m_textboxProfileName.Text)
			{
				if(m_strSaveImageFile != m_strSelectedImageFile)
				{
					DialogResult = DialogResult.Yes;
					return;
				}
				DialogResult = DialogResult.Cancel;
				return;
			}
			foreach(Profile each in m_arraylistProfiles)
			{
				// Compares lower-cased names. A read-only profile gets the overwrite-deny text,
				// any other the overwrite-deny-already-exists text; either way the close is
				// blocked.
				if(each.Text.ToLowerInvariant() == m_textboxProfileName.Text.ToLowerInvariant())
				{
					string message;
					if(each.ReadOnly)
							message = String.Format(m_strProfileOverwriteDeny, m_textboxProfileName.Text);
					else
							message = String.Format(m_strProfileOverwriteConfirm, m_textboxProfileName.Text);

					Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					m_blCancelClose = true;
					break;
				}
			}
		}

		private void m_driverbuttonBrowseImages_Click(object a_objectSender, System.EventArgs a_eventargs)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "All image files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;

			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Creates the profiles directory when it is missing, so the copy has a
				// destination.
				String strRealProfilesDirectory = Velneto.LorsaTix.OS.OsFile.PathSet(m_strProfilesDirectory);
				if(!Directory.Exists(strRealProfilesDirectory))
				{
					Directory.CreateDirectory(strRealProfilesDirectory);
				}

				String strNewFile = Velneto.LorsaTix.OS.OsFile.PathAppend(strRealProfilesDirectory, Path.GetFileName(dlg.FileName));
				// A file with the same name already in the directory is not copied again; the
				// existing entry is selected instead.
				if(!File.Exists(strNewFile))
				{
					File.Copy(dlg.FileName, strNewFile);
					m_strSelectedImageFile = strNewFile;
					m_arraylistImageFiles.Add(m_strSelectedImageFile);
					// Adds to both lists together, keeping them aligned for the drop list.
					m_arraylistImages.Add(Image.FromFile(m_strSelectedImageFile));
					m_imagedroplist.Images = m_arraylistImages;
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
				else
				{
					m_strSelectedImageFile = strNewFile;
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
			}
		}

		private void m_imagedroplist_SelectedIndexChanged(object a_objectSender, System.EventArgs a_eventargs)
		{
			// A negative index, meaning no selection, leaves the current image path unchanged.
			if(m_imagedroplist.SelectedIndex < 0)
				return;
			m_strSelectedImageFile = (String) m_arraylistImageFiles[m_imagedroplist.SelectedIndex];
		}

		private void LoadImages()
		{
			String [] arrayExtensions = {"*.bmp","*.gif","*.jpg","*.jpeg","*.png","*.ico"};

			m_arraylistImages.Clear();
			m_arraylistImageFiles.Clear();

			String strShippedProfilePath = Assembly.GetExecutingAssembly().Location;
			strShippedProfilePath = Path.GetDirectoryName(strShippedProfilePath);
			strShippedProfilePath = Velneto.LorsaTix.OS.OsFile.PathAppend(strShippedProfilePath, @"profiles");
			strShippedProfilePath = Velneto.LorsaTix.OS.OsFile.PathAppend(strShippedProfilePath, m_strModelName);
			if(Directory.Exists(strShippedProfilePath))
			{
				// Files are gathered per extension in the array's order, shipped folder first, so
				// list indices follow that order.
				foreach(String extension in arrayExtensions)
				{
					String [] files = Directory.GetFiles(strShippedProfilePath, extension);
					if(files != null)
					{
						foreach(String file in files)
						{
							Image new_image = LoadImageOrNull(file);
							// Files that fail to load are logged and skipped in both lists, so the
							// lists stay aligned.
							if(new_image == null)
							{
								Log.WriteMessage("Could not load image file: " + file);
							}
							else
							{
								m_arraylistImages.Add(new_image);
								m_arraylistImageFiles.Add(file);
							}
						}
					}
				}
			}

			String strProfilesPath = Velneto.LorsaTix.OS.OsFile.PathSet(m_strProfilesDirectory);
			if(Directory.Exists(strProfilesPath))
			{
				foreach(String extension in arrayExtensions)
				{
					String [] files = Directory.GetFiles(strProfilesPath, extension);
					if(files != null)
					{
						foreach(String file in files)
						{
							Image new_image = LoadImageOrNull(file);
							if(new_image == null)
							{
								Log.WriteMessage("Could not load image file: " + file);
							}
							else
							{
								m_arraylistImages.Add(new_image);
								m_arraylistImageFiles.Add(file);
							}
						}
					}
				}
			}

			if(m_arraylistImages.Count != 0)
			{
				m_imagedroplist.Images = m_arraylistImages;
				// With no preset image the first one found becomes the selection; otherwise the
				// preset path is looked up by exact string. When no images are found, the drop
				// list is left untouched.
				if(m_strSelectedImageFile == null)
				{
					m_imagedroplist.SelectedIndex = 0;
					m_strSelectedImageFile = (String) m_arraylistImageFiles[0];
				}
				else
				{
					m_imagedroplist.SelectedIndex = m_arraylistImageFiles.IndexOf(m_strSelectedImageFile);
				}
			}
		}

		/// <summary>
		/// Turns any load failure into null, letting LoadImages skip the file instead of aborting.
		/// </summary>
		private static Image LoadImageOrNull(string a_strFile)
		{
			try
			{
				return Image.FromFile(a_strFile);
			}
			catch(Exception)
			{
				return null;
			}
		}

		#region Properties
		public string ProfileText
		{
			get {return m_textboxProfileName.Text;}
			// Also records the value as the original name, which the Rename check compares
			// against.
			set 
			{
				m_textboxProfileName.Text = value;
				m_strSaveProfileText = value;
				m_textboxProfileName.SelectAll();
			}
		}
		/// <summary>
		/// Write-only. It must be set before OK is pressed with a changed name, because that path
		/// enumerates it.
		/// </summary>
		public System.Collections.ArrayList Profiles
		{
			set{m_arraylistProfiles = value;}
		}
		public string ProfilesDirectory
		{
			get {return m_strProfilesDirectory;}
			set {m_strProfilesDirectory = value;}
		}
		public string ImageFile
		{
			get {return m_strSelectedImageFile;}
			set {m_strSelectedImageFile = value;}
		}
		public string ModelName
		{
			get {return m_strModelName;}
			set {m_strModelName = value;}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
				components = null;
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_driverbuttonCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_driverbuttonRename = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_textboxProfileName = new System.Windows.Forms.TextBox();
			this.m_driverlabelName = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
			this.m_drivergroupboxGraphic = new Velneto.LorsaTix.UI.DriverForms.DriverGroupBox();
			this.m_imagedroplist = new Velneto.LorsaTix.UI.ImageDropList();
			this.m_driverbuttonBrowseImages = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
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
			// m_driverbuttonRename
			// 
			this.m_driverbuttonRename.Access = null;
			this.m_driverbuttonRename.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_driverbuttonRename.LabelName = "ok";
			this.m_driverbuttonRename.Location = new System.Drawing.Point(96, 128);
			this.m_driverbuttonRename.Name = "m_driverbuttonRename";
			this.m_driverbuttonRename.SettingName = null;
			this.m_driverbuttonRename.Size = new System.Drawing.Size(80, 23);
			this.m_driverbuttonRename.TabIndex = 3;
			this.m_driverbuttonRename.Text = "OK";
			this.m_driverbuttonRename.ToolTipName = null;
			this.m_driverbuttonRename.Click += new System.EventHandler(this.m_driverbuttonRename_Click);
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
			// ProfileFormRename
			// 
			this.AcceptButton = this.m_driverbuttonRename;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.m_driverbuttonCancel;
			this.ClientSize = new System.Drawing.Size(272, 158);
			this.Controls.Add(this.m_drivergroupboxGraphic);
			this.Controls.Add(this.m_textboxProfileName);
			this.Controls.Add(this.m_driverlabelName);
			this.Controls.Add(this.m_driverbuttonCancel);
			this.Controls.Add(this.m_driverbuttonRename);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProfileFormRename";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Rename";
			this.m_drivergroupboxGraphic.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
