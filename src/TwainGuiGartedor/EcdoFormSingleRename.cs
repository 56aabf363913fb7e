using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using MessageBox = Velneto.LorsaTix.UI.DriverForms.MessageBox;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>Class for a modal form that allows ECDO items to be renamed.</summary>
	public class EcdoFormSingleRename : DriverFormBase
	{
		/// <summary>
		/// All three lists must be assigned before OK is clicked, because the OK handler enumerates
		/// each one.
		/// </summary>
		private ArrayList m_arraylistEcdoCustomSingle;
		private ArrayList m_arraylistEcdoCustomMultiple;
		private ArrayList m_arraylistEcdoDefault;

		/// <summary>
		/// One-shot veto for the next close. It is set by a failed duplicate check and cleared by
		/// OnClosing.
		/// </summary>
		private bool m_blCancelClose = false;

		private string m_strAlreadyExistsSingle;
		private string m_strAlreadyExistsMultiple;

		private string m_strEcdoText;
		private string m_strEcdoTextSave;
		private int m_iSelectionStart;

		private System.ComponentModel.IContainer components;
		private DriverButton m_driverbuttonEcdoCustomSingleRenameOk;
		private DriverButton m_driverbuttonEcdoCustomSingleRenameCancel;
		private DriverTextBox m_drivertextboxEcdoCustomSingleRenameColor;
		private DriverLabel m_driverlabelEcdoCustomSingleRenameColor;

		/// <summary>Constructor.</summary>
		public EcdoFormSingleRename()
		{
			InitializeComponent();

			RegisteredLabels.Add("tooltip_ecdocustomrename");
			RegisteredLabels.Add("ecdo_alreadyexistssingle");
			RegisteredLabels.Add("ecdo_alreadyexistsmultiple");
		}

		/// <summary>OnShown method.</summary>
		/// <param name="a_eventargs">Standard EventArgs class.</param>
		protected override void OnShown(System.EventArgs a_eventargs)
		{
			base.OnShown(a_eventargs);

			m_drivertextboxEcdoCustomSingleRenameColor.Focus();
			m_drivertextboxEcdoCustomSingleRenameColor.SelectAll();
		}

		/// <summary>OnClosing method.</summary>
		/// <param name="a_canceleventarg">Standard CancelEventArgs class.</param>
		protected override void OnClosing(CancelEventArgs a_canceleventarg)
		{
			// The OK button carries DialogResult.OK, so the form tries to close after the Click
			// handler. This flag cancels that close when a duplicate was found. It is reset so
			// that a later OK or Cancel closes normally.
			a_canceleventarg.Cancel = m_blCancelClose;
			m_blCancelClose = false;

			base.OnClosing(a_canceleventarg);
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
					case "tooltip_ecdocustomrename":
						Text = labelitem.Text;
						break;
					case "ecdo_alreadyexistssingle":
						m_strAlreadyExistsSingle = labelitem.Text;
						break;
					case "ecdo_alreadyexistsmultiple":
						m_strAlreadyExistsMultiple = labelitem.Text;
						break;
				}
			}
		}

		/// <summary>the contents of the Color text box has changed.</summary>
		/// <param name="a_objectSender">Standard object class.</param>
		/// <param name="a_eventargs">Standard EventArgs class.</param>
		private void m_drivertextboxEcdoCustomSingleRenameColor_TextChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// The limit counts UTF-8 bytes, not characters. For example, 512 two-byte characters
			// already reach 1024. Text that arrives without a KeyPress, such as a paste, is caught
			// only here and reverted to the text saved on the last keypress.
			if (Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomSingleRenameColor.Text) > 1024)
			{
				// textbox text too long. Restore old text and cursor position.
				m_drivertextboxEcdoCustomSingleRenameColor.Text = m_strEcdoTextSave;
				m_drivertextboxEcdoCustomSingleRenameColor.SelectionStart = m_iSelectionStart;
			}

			// An empty name can never be confirmed.
			m_driverbuttonEcdoCustomSingleRenameOk.Enabled = (m_drivertextboxEcdoCustomSingleRenameColor.Text.Length > 0);
		}


		/// <summary>a key is being pressed in the Color textbox.</summary>
		/// <param name="a_objectSender">Standard object class.</param>
		/// <param name="a_keypresseventargs">Standard KeyPressEventArgs class.</param>
		private void m_drivertextboxEcdoCustomSingleRenameColor_KeyPress(object a_objectSender, KeyPressEventArgs a_keypresseventargs)
		{
			// save textbox text and cursor position.
			m_strEcdoTextSave = m_drivertextboxEcdoCustomSingleRenameColor.Text;
			// The caret is saved as well, so a revert in TextChanged does not jump the cursor to
			// the start.
			m_iSelectionStart = m_drivertextboxEcdoCustomSingleRenameColor.SelectionStart;

			// This tests the text before the key is applied, so one more key can still push it
			// over the limit; TextChanged then reverts it.
			if (Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomSingleRenameColor.Text) > 1024)
			{
				// 1kb limit reached. Swallow the keypress.
				a_keypresseventargs.Handled = true;
			}
		}

		/// <summary>An OK button was clicked.</summary>
		/// <param name="a_objectSender">Standard object class.</param>
		/// <param name="a_eventargs">Standard EventArgs class.</param>
		private void m_driverbuttonEcdoCustomSingleRenameOk_Click(object a_objectSender, EventArgs a_eventargs)
		{
			string strHolder = string.Empty;

			// Ensure no changes before sending user back to previous form.
			if (m_strEcdoText == m_drivertextboxEcdoCustomSingleRenameColor.Text)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}

			// Check if name is already used by an ECDO CUSTOM SINGLE Item.
			foreach (EcdoCustomSingle ecdocustomsingle in m_arraylistEcdoCustomSingle)
			{
				// Case-insensitive, so "Red" counts as a duplicate of "red".
				if (string.Compare(ecdocustomsingle.Text, m_drivertextboxEcdoCustomSingleRenameColor.Text, true) == 0)
				{
					strHolder = string.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomSingleRenameColor.Text);

					MessageBox.Show(strHolder,
									Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

					m_blCancelClose = true;	//	cancel the upcoming DialogResult.OK and any closing processes.
					return;					//	stay on this form.
				}
			}

			// Check if name is already used by an ECDO CUSTOM MULTIPLE Item.
			foreach (EcdoCustomMultiple ecdocustommultiple in m_arraylistEcdoCustomMultiple)
			{
				if (string.Compare(ecdocustommultiple.Text, m_drivertextboxEcdoCustomSingleRenameColor.Text, true) == 0)
				{
					strHolder = string.Format(m_strAlreadyExistsMultiple, m_drivertextboxEcdoCustomSingleRenameColor.Text);

					MessageBox.Show(strHolder,
									Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

					m_blCancelClose = true;	//	cancel the upcoming DialogResult.OK and any closing processes.
					return;					//	stay on this form.
				}
			}

			// Check if name is already used by an ECDO DEFAULT Item.
			foreach (EcdoItem ecdodefault in m_arraylistEcdoDefault)
			{
				if (string.Compare(ecdodefault.Text, m_drivertextboxEcdoCustomSingleRenameColor.Text, true) == 0)
				{
					// Default items reuse the "single" message text.
					strHolder = string.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomSingleRenameColor.Text);

					MessageBox.Show(strHolder,
									Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

					m_blCancelClose = true;	//	cancel the upcoming DialogResult.OK and any closing processes.
					return;					//	stay on this form.
				}
			}

			// The new EcdoText for the edited ECDO item will now be what's in the Color textbox.
			DialogResult = DialogResult.OK;
		}

		/// <summary>The changed color name.</summary>
		public string EcdoText
		{
			// Returns the live textbox content, which is only meaningful after the dialog returned
			// OK.
			get { return (m_drivertextboxEcdoCustomSingleRenameColor.Text); }
			set 
			{ 
				// Keeps the starting name as the baseline for the unchanged check in the OK
				// handler.
				m_strEcdoText = value;
				m_drivertextboxEcdoCustomSingleRenameColor.Text = value;
				m_drivertextboxEcdoCustomSingleRenameColor.SelectAll();
			}
		}

		/// <summary>Array list of currently existing ECDO_CUSTOM_SINGLE items.</summary>
		public ArrayList EcdoCustomSingleArray
		{
			get 
				{ 
					return (m_arraylistEcdoCustomSingle); 
				}
			set 
				{ 
					m_arraylistEcdoCustomSingle = value; 
				}
		}
		/// <summary>Array list of currently existing ECDO_CUSTOM_MULTIPLE items.</summary>
		public ArrayList EcdoCustomMultipleArray
		{
			get 
				{ 
					return (m_arraylistEcdoCustomMultiple); 
				}
			set 
				{ 
					m_arraylistEcdoCustomMultiple = value; 
				}
		}
		
		/// <summary>Array list of currently existing ECDO_DEFAULT items.</summary>
		public ArrayList EcdoDefaultArray
		{
			get 
				{ 
					return (m_arraylistEcdoDefault); 
				}
			set 
				{ 
					m_arraylistEcdoDefault = value; 
				}
		}



		/// <summary>Dispose method</summary>
		/// <param name="disposing">True to dispose.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_driverbuttonEcdoCustomSingleRenameOk = new DriverButton();
			this.m_driverbuttonEcdoCustomSingleRenameCancel = new DriverButton();
			this.m_drivertextboxEcdoCustomSingleRenameColor = new DriverTextBox();
			this.m_driverlabelEcdoCustomSingleRenameColor = new DriverLabel();

			this.SuspendLayout();

			// m_driverbuttonEcdoCustomSingleRenameOk
			//
			this.m_driverbuttonEcdoCustomSingleRenameOk.Access = null;
			this.m_driverbuttonEcdoCustomSingleRenameOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_driverbuttonEcdoCustomSingleRenameOk.LabelName = "button_ok";
			this.m_driverbuttonEcdoCustomSingleRenameOk.Location = new System.Drawing.Point(60, 52);
			this.m_driverbuttonEcdoCustomSingleRenameOk.Name = "m_driverbuttonEcdoCustomSingleRenameOk";
			this.m_driverbuttonEcdoCustomSingleRenameOk.SettingName = null;
			this.m_driverbuttonEcdoCustomSingleRenameOk.Size = new System.Drawing.Size(86, 23);
			this.m_driverbuttonEcdoCustomSingleRenameOk.TabIndex = 2;
			this.m_driverbuttonEcdoCustomSingleRenameOk.Text = "OK";
			this.m_driverbuttonEcdoCustomSingleRenameOk.ToolTipName = null;
			this.m_driverbuttonEcdoCustomSingleRenameOk.UseVisualStyleBackColor = true;
			this.m_driverbuttonEcdoCustomSingleRenameOk.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomSingleRenameOk_Click);

			// m_driverbuttonEcdoCustomSingleRenameCancel
			//
			this.m_driverbuttonEcdoCustomSingleRenameCancel.Access = null;
			this.m_driverbuttonEcdoCustomSingleRenameCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_driverbuttonEcdoCustomSingleRenameCancel.LabelName = "button_cancel";
			this.m_driverbuttonEcdoCustomSingleRenameCancel.Location = new System.Drawing.Point(152, 52);
			this.m_driverbuttonEcdoCustomSingleRenameCancel.Name = "m_driverbuttonEcdoCustomSingleRenameCancel";
			this.m_driverbuttonEcdoCustomSingleRenameCancel.SettingName = null;
			this.m_driverbuttonEcdoCustomSingleRenameCancel.Size = new System.Drawing.Size(88, 23);
			this.m_driverbuttonEcdoCustomSingleRenameCancel.TabIndex = 3;
			this.m_driverbuttonEcdoCustomSingleRenameCancel.Text = "Cancel";
			this.m_driverbuttonEcdoCustomSingleRenameCancel.ToolTipName = null;
			this.m_driverbuttonEcdoCustomSingleRenameCancel.UseVisualStyleBackColor = true;

			// m_drivertextboxEcdoCustomSingleRenameColor
			//
			this.m_drivertextboxEcdoCustomSingleRenameColor.Access = null;
			this.m_drivertextboxEcdoCustomSingleRenameColor.Location = new System.Drawing.Point(8, 26);
			this.m_drivertextboxEcdoCustomSingleRenameColor.Name = "m_drivertextboxEcdoCustomSingleRenameColor";
			this.m_drivertextboxEcdoCustomSingleRenameColor.SettingName = null;
			this.m_drivertextboxEcdoCustomSingleRenameColor.Size = new System.Drawing.Size(232, 20);
			this.m_drivertextboxEcdoCustomSingleRenameColor.TabIndex = 1;
			this.m_drivertextboxEcdoCustomSingleRenameColor.TextChanged += new System.EventHandler(this.m_drivertextboxEcdoCustomSingleRenameColor_TextChanged);
			this.m_drivertextboxEcdoCustomSingleRenameColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_drivertextboxEcdoCustomSingleRenameColor_KeyPress);

			// m_driverlabelEcdoCustomSingleRenameColor
			//
			this.m_driverlabelEcdoCustomSingleRenameColor.Access = null;
			this.m_driverlabelEcdoCustomSingleRenameColor.LabelName = "ecdocolor";
			this.m_driverlabelEcdoCustomSingleRenameColor.Location = new System.Drawing.Point(6, 8);
			this.m_driverlabelEcdoCustomSingleRenameColor.Name = "m_driverlabelEcdoCustomSingleRenameColor";
			this.m_driverlabelEcdoCustomSingleRenameColor.SettingName = null;
			this.m_driverlabelEcdoCustomSingleRenameColor.Size = new System.Drawing.Size(234, 16);
			this.m_driverlabelEcdoCustomSingleRenameColor.TabIndex = 0;
			this.m_driverlabelEcdoCustomSingleRenameColor.Text = "Color:";

			// EcdoFormSingleRename
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(250, 84);
			this.Controls.Add(this.m_driverbuttonEcdoCustomSingleRenameOk);
			this.Controls.Add(this.m_driverbuttonEcdoCustomSingleRenameCancel);
			this.Controls.Add(this.m_driverlabelEcdoCustomSingleRenameColor);
			this.Controls.Add(this.m_drivertextboxEcdoCustomSingleRenameColor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EcdoFormSingleRename";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Rename";

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
