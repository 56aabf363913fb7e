/*
 * Runs a small add dialog that takes one line of text and refuses to close on OK while that text
 * matches an entry in any of three lists supplied by the caller. The caller sets the three array
 * properties before the user presses OK. KeyPress and TextChanged work as a pair to hold the text
 * to 1024 UTF-8 bytes. The OK click handler sets a flag that OnClosing turns into a cancelled
 * close, so a duplicate keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public class EcdoFormMultipleAdd : DriverFormBase
	{
		private System.Collections.ArrayList m_arraylistEcdoCustomSingle;
		private System.Collections.ArrayList m_arraylistEcdoCustomMultiple;
		private System.Collections.ArrayList m_arraylistEcdoDefault;

		/// <summary>
		/// Set by the OK click handler when a duplicate is found, and consumed by the next
		/// OnClosing.
		/// </summary>
		private bool m_blCancelClose;

		private string m_strAlreadyExistsSingle;
		private string m_strAlreadyExistsMultiple;
		/// <summary>
		/// Text and caret position captured on each KeyPress, so TextChanged can roll back an edit
		/// that pushes the text past the byte limit.
		/// </summary>
		private string m_strEcdoTextSave;
		private int m_iSelectionStart;

		private System.ComponentModel.Container components = null;
		private DriverButton m_driverbuttonEcdoCustomMultipleAddOk;
		private DriverButton m_driverbuttonEcdoCustomMultipleAddCancel;
		private DriverLabel m_driverlabelEcdoCustomMultipleAddColor;
		private DriverTextBox m_drivertextboxEcdoCustomMultipleAddColor;

		public EcdoFormMultipleAdd()
		{
			InitializeComponent();
			RegisteredLabels.Add("tooltip_ecdocustomadd");
			RegisteredLabels.Add("ecdo_alreadyexistssingle");
			RegisteredLabels.Add("ecdo_alreadyexistsmultiple");
		}

		/// <summary>
		/// Any text assigned through EcdoText before the dialog appears is cleared here, so the
		/// dialog always opens empty with OK disabled.
		/// </summary>
		protected override void OnShown(EventArgs a_eventargs)
		{
			base.OnShown(a_eventargs);
			m_drivertextboxEcdoCustomMultipleAddColor.Focus();
			m_drivertextboxEcdoCustomMultipleAddColor.Text = null;
			m_driverbuttonEcdoCustomMultipleAddOk.Enabled = false;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs a_canceleventarg)
		{
			// Clearing the flag after use means only the one close attempt that found a duplicate
			// is blocked; the user can still leave with Cancel afterwards.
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
					case "tooltip_ecdocustomadd": this.Text = eachitem.Text; break;
					case "ecdo_alreadyexistssingle": m_strAlreadyExistsSingle = eachitem.Text; break;
					case "ecdo_alreadyexistsmultiple": m_strAlreadyExistsMultiple = eachitem.Text; break;
				}
			}
		}

		/// <summary>
		/// Catches changes that KeyPress cannot veto, such as a multi-byte character. For example,
		/// 1024 ASCII characters are exactly 1024 bytes, so KeyPress lets an "é" through; the text
		/// becomes 1026 bytes and is restored here.
		/// </summary>
		private void m_drivertextboxEcdoCustomMultipleAddColor_TextChanged(object a_objectSender, System.EventArgs a_eventargs)
		{
			if(System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomMultipleAddColor.Text) > 1024)
			{
				m_drivertextboxEcdoCustomMultipleAddColor.Text = m_strEcdoTextSave;
				m_drivertextboxEcdoCustomMultipleAddColor.SelectionStart = m_iSelectionStart;
			}

			// OK is enabled only while the text is non-empty.
			m_driverbuttonEcdoCustomMultipleAddOk.Enabled = m_drivertextboxEcdoCustomMultipleAddColor.Text.Length > 0;
		}

		private void m_drivertextboxEcdoCustomMultipleAddColor_KeyPress(object a_objectSender, System.Windows.Forms.KeyPressEventArgs a_keypresseventargs)
		{
			m_strEcdoTextSave = m_drivertextboxEcdoCustomMultipleAddColor.Text;
			m_iSelectionStart = m_drivertextboxEcdoCustomMultipleAddColor.SelectionStart;
			// The check runs on the text before the key is applied, so it blocks typing only once
			// the limit is already exceeded.
			if(System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomMultipleAddColor.Text) > 1024)
				a_keypresseventargs.Handled = true;
		}

		/// <summary>
		/// All three lists are enumerated, so they must be set to non-null lists before OK is
		/// clicked. Matching ignores case, so "Red" collides with "red". A match in the default
		/// list reuses the single-entry message. When nothing matches, the flag stays false and the
		/// OK button's DialogResult closes the form.
		/// </summary>
		private void m_driverbuttonEcdoCustomMultipleAddOk_Click(object a_objectSender, System.EventArgs a_eventargs)
		{
			string message;
			foreach(EcdoCustomSingle item in m_arraylistEcdoCustomSingle)
			{
				if(String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleAddColor.Text, true)==0)
				{
					message = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomMultipleAddColor.Text);
					Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					m_blCancelClose = true;
					return;
				}
			}
			foreach(EcdoCustomMultiple item in m_arraylistEcdoCustomMultiple)
			{
				if(String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleAddColor.Text, true)==0)
				{
					message = String.Format(m_strAlreadyExistsMultiple, m_drivertextboxEcdoCustomMultipleAddColor.Text);
					Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					m_blCancelClose = true;
					return;
				}
			}
			foreach(EcdoItem item in m_arraylistEcdoDefault)
			{
				if(String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleAddColor.Text, true)==0)
				{
					message = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomMultipleAddColor.Text);
					Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					m_blCancelClose = true;
					return;
				}
			}
		}

		#region Properties
		/// <summary>
		/// Reads and writes the text box directly; writes made before the form is shown are
		/// overwritten by OnShown.
		/// </summary>
		public string EcdoText
		{
			get {return m_drivertextboxEcdoCustomMultipleAddColor.Text;}
			set {m_drivertextboxEcdoCustomMultipleAddColor.Text = value;}
		}
		public System.Collections.ArrayList EcdoCustomSingleArray
		{
			get{return m_arraylistEcdoCustomSingle;}
			set{m_arraylistEcdoCustomSingle = value;}
		}
		public System.Collections.ArrayList EcdoCustomMultipleArray
		{
			get{return m_arraylistEcdoCustomMultiple;}
			set{m_arraylistEcdoCustomMultiple = value;}
		}
		public System.Collections.ArrayList EcdoDefaultArray
		{
			get{return m_arraylistEcdoDefault;}
			set{m_arraylistEcdoDefault = value;}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_driverbuttonEcdoCustomMultipleAddOk = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_driverbuttonEcdoCustomMultipleAddCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
			this.m_driverlabelEcdoCustomMultipleAddColor = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
			this.m_drivertextboxEcdoCustomMultipleAddColor = new Velneto.LorsaTix.UI.DriverForms.DriverTextBox();
			this.SuspendLayout();
			// 
			// m_driverbuttonEcdoCustomMultipleAddOk
			// 
			this.m_driverbuttonEcdoCustomMultipleAddOk.Access = null;
			this.m_driverbuttonEcdoCustomMultipleAddOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_driverbuttonEcdoCustomMultipleAddOk.LabelName = "button_ok";
			this.m_driverbuttonEcdoCustomMultipleAddOk.Location = new System.Drawing.Point(60, 52);
			this.m_driverbuttonEcdoCustomMultipleAddOk.Name = "m_driverbuttonEcdoCustomMultipleAddOk";
			this.m_driverbuttonEcdoCustomMultipleAddOk.SettingName = null;
			this.m_driverbuttonEcdoCustomMultipleAddOk.Size = new System.Drawing.Size(86, 23);
			this.m_driverbuttonEcdoCustomMultipleAddOk.TabIndex = 2;
			this.m_driverbuttonEcdoCustomMultipleAddOk.Text = "OK";
			this.m_driverbuttonEcdoCustomMultipleAddOk.ToolTipName = null;
			this.m_driverbuttonEcdoCustomMultipleAddOk.UseVisualStyleBackColor = true;
			this.m_driverbuttonEcdoCustomMultipleAddOk.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultipleAddOk_Click);
			// 
			// m_driverbuttonEcdoCustomMultipleAddCancel
			// 
			this.m_driverbuttonEcdoCustomMultipleAddCancel.Access = null;
			this.m_driverbuttonEcdoCustomMultipleAddCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_driverbuttonEcdoCustomMultipleAddCancel.LabelName = "button_cancel";
			this.m_driverbuttonEcdoCustomMultipleAddCancel.Location = new System.Drawing.Point(152, 52);
			this.m_driverbuttonEcdoCustomMultipleAddCancel.Name = "m_driverbuttonEcdoCustomMultipleAddCancel";
			this.m_driverbuttonEcdoCustomMultipleAddCancel.SettingName = null;
			this.m_driverbuttonEcdoCustomMultipleAddCancel.Size = new System.Drawing.Size(88, 23);
			this.m_driverbuttonEcdoCustomMultipleAddCancel.TabIndex = 3;
			this.m_driverbuttonEcdoCustomMultipleAddCancel.Text = "Cancel";
			this.m_driverbuttonEcdoCustomMultipleAddCancel.ToolTipName = null;
			this.m_driverbuttonEcdoCustomMultipleAddCancel.UseVisualStyleBackColor = true;
			// 
			// m_driverlabelEcdoCustomMultipleAddColor
			// 
			this.m_driverlabelEcdoCustomMultipleAddColor.Access = null;
			this.m_driverlabelEcdoCustomMultipleAddColor.LabelName = "ecdocolor";
			this.m_driverlabelEcdoCustomMultipleAddColor.Location = new System.Drawing.Point(6, 8);
			this.m_driverlabelEcdoCustomMultipleAddColor.Name = "m_driverlabelEcdoCustomMultipleAddColor";
			this.m_driverlabelEcdoCustomMultipleAddColor.SettingName = null;
			this.m_driverlabelEcdoCustomMultipleAddColor.Size = new System.Drawing.Size(234, 16);
			this.m_driverlabelEcdoCustomMultipleAddColor.TabIndex = 0;
			this.m_driverlabelEcdoCustomMultipleAddColor.Text = "Color:";
			// 
			// m_drivertextboxEcdoCustomMultipleAddColor
			// 
			this.m_drivertextboxEcdoCustomMultipleAddColor.Access = null;
			this.m_drivertextboxEcdoCustomMultipleAddColor.Location = new System.Drawing.Point(8, 26);
			this.m_drivertextboxEcdoCustomMultipleAddColor.Name = "m_drivertextboxEcdoCustomMultipleAddColor";
			this.m_drivertextboxEcdoCustomMultipleAddColor.SettingName = null;
			this.m_drivertextboxEcdoCustomMultipleAddColor.Size = new System.Drawing.Size(232, 20);
			this.m_drivertextboxEcdoCustomMultipleAddColor.TabIndex = 1;
			this.m_drivertextboxEcdoCustomMultipleAddColor.TextChanged += new System.EventHandler(this.m_drivertextboxEcdoCustomMultipleAddColor_TextChanged);
			this.m_drivertextboxEcdoCustomMultipleAddColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_drivertextboxEcdoCustomMultipleAddColor_KeyPress);
			// 
			// EcdoFormMultipleAdd
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(250, 84);
			this.Controls.Add(this.m_driverbuttonEcdoCustomMultipleAddOk);
			this.Controls.Add(this.m_driverbuttonEcdoCustomMultipleAddCancel);
			this.Controls.Add(this.m_driverlabelEcdoCustomMultipleAddColor);
			this.Controls.Add(this.m_drivertextboxEcdoCustomMultipleAddColor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EcdoFormMultipleAdd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Add";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
