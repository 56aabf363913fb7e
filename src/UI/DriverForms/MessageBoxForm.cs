/*
 * Shows a modal message dialog built from three driver buttons, a text label and an optional
 * system icon. The main constructor picks which button slots are visible, their texts and results,
 * the cancel button, the icon and sound, and the size limits. Load then sizes and places the
 * panels, Shown freezes that size and focuses the requested default button, and FormClosing
 * decides which results may close the dialog. Button texts come from static strings that
 * ReportLabels overwrites with translated labels, so every later instance uses them. An instance
 * from the parameterless constructor can register labels but throws if it is loaded, shown or
 * closed.
 */
using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.UI.DriverForms
{
    public partial class MessageBoxForm : DriverFormBase
    {
        /// <summary>
        /// Runs the main constructor with an empty text and caption, so the controls exist but no
        /// sound plays.
        /// </summary>
        public MessageBoxForm()
            : this("", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1)
        {
            // The main constructor set this to true; clearing it afterwards makes this instance
            // fail in every form event handler. Each ID registered below has a matching case in
            // ReportLabels.
            m_blShowIsOk = false;

            // need to add the buttons for the MessageBox
            // these are standard labels so use the standard ids
            // These labels will get translated when the driver is loaded
            RegisteredLabels.Add("button_cancel");
            RegisteredLabels.Add("button_ok");
            RegisteredLabels.Add("button_yes");
            RegisteredLabels.Add("button_no");
            RegisteredLabels.Add("button_abort");
            RegisteredLabels.Add("button_retry");
            RegisteredLabels.Add("button_ignore");
        }

        // main constructor
        public MessageBoxForm(string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons, MessageBoxIcon a_messageboxicon, MessageBoxDefaultButton a_messageboxdefaultbutton)
        {
            // Only instances built through this constructor with real arguments may be displayed.
            m_blShowIsOk = true;

            InitializeComponent();

            Text = a_szCaption;
            if (Text.Length <= 0)
            {
                Text = " "; // needs a space in order to show, but null means Load the executable name
            }
            labelText.Text = a_szText;
            // Kept for Shown and FormClosing, which run after construction.
            m_messageboxdefaultbutton = a_messageboxdefaultbutton;
            m_messageboxbuttons = a_messageboxbuttons;

            // The three slots are laid out left to right. Single-button dialogs use only the
            // middle slot and two-button dialogs use the outer slots, which the focus logic in
            // Shown relies on.
            switch (a_messageboxbuttons)
            {
                case MessageBoxButtons.OK:
                    driverbutton1.Visible = false;
                    driverbutton2.Text = ms_strOk;
                    driverbutton2.DialogResult = DialogResult.OK;
                    driverbutton3.Visible = false;
                    // Making the only button the cancel button lets Esc close the dialog with OK
                    // and keeps the close box.
                    CancelButton = driverbutton2;
                    // The lone middle button takes the outer margins of both ends: with the
                    // designer margins, 8 left on slot 1 and 8 right on slot 3, it ends up with 8
                    // on both sides instead of 3.
                    Padding margin = driverbutton3.Margin;
                    margin.Left = driverbutton1.Margin.Left;
                    driverbutton2.Margin = margin;
                    break;
                case MessageBoxButtons.OKCancel:
                    driverbutton1.Text = ms_strOk;
                    driverbutton1.DialogResult = DialogResult.OK;
                    driverbutton2.Visible = false;
                    driverbutton3.Text = ms_strCancel;
                    driverbutton3.DialogResult = DialogResult.Cancel;
                    CancelButton = driverbutton3;
                    break;
                case MessageBoxButtons.RetryCancel:
                    driverbutton1.Text = ms_strRetry;
                    driverbutton1.DialogResult = DialogResult.Retry;
                    driverbutton2.Visible = false;
                    driverbutton3.Text = ms_strCancel;
                    driverbutton3.DialogResult = DialogResult.Cancel;
                    CancelButton = driverbutton3;
                    break;
                case MessageBoxButtons.YesNo:
                    driverbutton1.Text = ms_strYes;
                    driverbutton1.DialogResult = DialogResult.Yes;
                    driverbutton2.Visible = false;
                    driverbutton3.Text = ms_strNo;
                    driverbutton3.DialogResult = DialogResult.No;
                    // No button returns Cancel here, so the close box is removed below and closing
                    // is refused in FormClosing.
                    CancelButton = null;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    driverbutton1.Text = ms_strYes;
                    driverbutton1.DialogResult = DialogResult.Yes;
                    driverbutton2.Text = ms_strNo;
                    driverbutton2.DialogResult = DialogResult.No;
                    driverbutton3.Text = ms_strCancel;
                    driverbutton3.DialogResult = DialogResult.Cancel;
                    CancelButton = driverbutton3;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    driverbutton1.Text = ms_strAbort;
                    driverbutton1.DialogResult = DialogResult.Abort;
                    driverbutton2.Text = ms_strRetry;
                    driverbutton2.DialogResult = DialogResult.Retry;
                    driverbutton3.Text = ms_strIgnore;
                    driverbutton3.DialogResult = DialogResult.Ignore;
                    CancelButton = null;
                    break;
            }

            // hide close button if they cannot cancel
            if (CancelButton == null)
            {
                ControlBox = false;
            }

            // Error and Stop share the value of Hand, Information that of Asterisk, and Warning
            // that of Exclamation, so those names take the same branches. Each branch pairs a
            // system icon with its system sound.
            switch (a_messageboxicon)
            {
                case MessageBoxIcon.None:
                    pictureboxIcon.Visible = false;
                    // An empty text and caption, as in the parameterless constructor, stays
                    // silent.
                    if ((a_szText != "") || (a_szCaption != ""))
                    {
                        System.Media.SystemSounds.Beep.Play();
                    }
                    // Without an icon, the label's left margin is reduced to its right margin (14
                    // to 8 with the designer values), so the text is not indented by the gap left
                    // for the icon.
                    Padding margin = labelText.Margin;
                    margin.Left = margin.Right;
                    labelText.Margin = margin;
                    break;
                case MessageBoxIcon.Hand:
                    pictureboxIcon.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                    System.Media.SystemSounds.Hand.Play();
                    break;
                case MessageBoxIcon.Asterisk:
                    pictureboxIcon.Image = System.Drawing.SystemIcons.Information.ToBitmap();
                    System.Media.SystemSounds.Asterisk.Play();
                    break;
                case MessageBoxIcon.Question:
                    pictureboxIcon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
                    System.Media.SystemSounds.Question.Play();
                    break;
                case MessageBoxIcon.Exclamation:
                    pictureboxIcon.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
                    System.Media.SystemSounds.Exclamation.Play();
                    break;
            }

            #region Scale the form
            // The form may grow to the full working-area height and to six tenths of its width.
            // The integer division truncates first, so a 1366-pixel width gives 136 * 6 = 816.
            System.Drawing.Size sizeMax = MaximumSize;

            sizeMax.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            sizeMax.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 10 * 6;
            MaximumSize = sizeMax;

            {
                System.Drawing.Graphics gx = labelText.CreateGraphics();
                {
                    System.Drawing.SizeF sizeCaptionFont;
                    sizeCaptionFont = new System.Drawing.SizeF();
                    // The minimum width is the caption measured in the caption font and rounded to
                    // the nearest pixel, plus the close-box width when there is one, both frame
                    // borders and 8 pixels, so the title fits. A zero height leaves the minimum
                    // height free.
                    sizeCaptionFont = gx.MeasureString(a_szCaption, System.Drawing.SystemFonts.CaptionFont);
                    sizeMax.Width = (int)(sizeCaptionFont.Width + 0.5f);
                    if (CancelButton != null)
                    {
                        sizeMax.Width += System.Windows.Forms.SystemInformation.CaptionButtonSize.Width;
                    }
                    sizeMax.Width += 2 * System.Windows.Forms.SystemInformation.FixedFrameBorderSize.Width;
                    sizeMax.Width += 8; // a little more

                    sizeMax.Height = 0;
                    MinimumSize = sizeMax;

                    // The label may be no wider than the form's maximum width minus its left
                    // offset and twice its right margin, so long text wraps inside the form
                    // instead of widening it.
                    sizeMax = labelText.MaximumSize;
                    sizeMax.Width = MaximumSize.Width;
                    sizeMax.Width -= labelText.Left;
                    sizeMax.Width -= labelText.Margin.Right; // some for the right margin
                    sizeMax.Width -= labelText.Margin.Right; // more not liking the label to touch the border
                    sizeMax.Height = MaximumSize.Height;
                    labelText.MaximumSize = sizeMax;
                }
            }
            #endregion
        }

        protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
        {
            // The base handles the labels first; only then are the button texts copied.
            base.ReportLabels(a_reportlabelsargs);

            // The texts go into static fields that the constructor reads, so they reach forms
            // created after this runs, not the buttons already set on this instance.
            foreach (LabelItem labelitem in a_reportlabelsargs.LabelItems)
            {
                switch (labelitem.ID)
                {
                    case "button_ok":
                    // Both the button_ IDs and the short IDs are accepted for OK, Yes and No; any
                    // other ID is ignored.
                    case "ok":
                        ms_strOk = labelitem.Text;
                        break;
                    case "button_cancel":
                        ms_strCancel = labelitem.Text;
                        break;
                    case "button_retry":
                        ms_strRetry = labelitem.Text;
                        break;
                    case "button_yes":
                    case "yes":
                        ms_strYes = labelitem.Text;
                        break;
                    case "button_no":
                    case "no":
                        ms_strNo = labelitem.Text;
                        break;
                    case "button_abort":
                        ms_strAbort = labelitem.Text;
                        break;
                    case "button_ignore":
                        ms_strIgnore = labelitem.Text;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Make sure this form is only used indirectly via the MessageBox class
        /// </summary>
        private void ValidateOkToShow()
        {
            // Called at Load, Shown and FormClosing; the failure is logged before the exception is
            // thrown.
            if (!m_blShowIsOk)
            {
                string strMessage = "invalid use of MessageBoxForm";

                Log.WriteMessage(strMessage);
                throw new ApplicationException(strMessage);
            }
        }

        private void MessageBoxForm_Load(object a_object, EventArgs a_eventargs)
        {
            ValidateOkToShow();

            // Mono's Form does not size itself to its contents (AutoSize, GrowAndShrink): the form
            // takes the preferred sizes of the text and of the buttons here (at Load the text
            // panel is not yet laid out around the icon).
            ClientSize = new System.Drawing.Size(Math.Max(tablelayoutpanelBase.PreferredSize.Width, tablelayoutpanelButtons.PreferredSize.Width), tablelayoutpanelBase.PreferredSize.Height + tablelayoutpanelButtons.PreferredSize.Height);

            // confirm the buttons top is right
            tablelayoutpanelButtons.Top = tablelayoutpanelBase.Top + tablelayoutpanelBase.Height;
            // Right-aligns the button row: the outer Width includes both frame borders, which are
            // subtracted, and a row wider than the remainder is pinned at 0.
            tablelayoutpanelButtons.Left = Width - tablelayoutpanelButtons.Width;
            tablelayoutpanelButtons.Left -= 2 * SystemInformation.FixedFrameBorderSize.Width;
            if (tablelayoutpanelButtons.Left < 0)
            {
                tablelayoutpanelButtons.Left = 0;
            }
            tablelayoutpanelButtons.Update();

            // Centering runs last so it uses the size just computed.
            CenterToParent();
        }

        private void MessageBoxForm_Shown(object a_object, EventArgs a_eventargs)
        {
            // After the check, the form, the label and the text panel are locked to their current
            // sizes so later layout cannot resize them.
            ValidateOkToShow();

            //
            // Size
            //
            MinimumSize = Size;
            MaximumSize = Size;
            AutoSize = false;

            //
            // The labels determine our size, we want to prevent the form from recalculating
            //
            labelText.MinimumSize = labelText.Size;
            labelText.MaximumSize = labelText.Size;
            labelText.AutoSize = false;
            // Make the inner panel match the full width.
            System.Drawing.Size size = tablelayoutpanelBase.Size;
            // The text panel spans the form's outer width less both frame borders.
            size.Width = Size.Width - 2 * SystemInformation.FixedFrameBorderSize.Width;
            tablelayoutpanelBase.MinimumSize = size;
            tablelayoutpanelBase.MaximumSize = size;
            tablelayoutpanelBase.AutoSize = false;

            //
            // set the default button focus
            //
            if (m_messageboxdefaultbutton == MessageBoxDefaultButton.Button2)
            {
                // With slot 1 visible there are two or three buttons: the second visible one is
                // slot 2 when all three show, otherwise slot 3.
                if (driverbutton1.Visible)
                {
                    if (driverbutton2.Visible)
                    {
                        driverbutton2.Focus();
                    }
                    else if (driverbutton3.Visible)
                    {
                        driverbutton3.Focus();
                    }
                }
                else
                {
                    // Only slot 2 shows in an OK dialog, so this test fails and no button is
                    // focused explicitly.
                    if (driverbutton2.Visible && driverbutton3.Visible)
                    {
                        driverbutton3.Focus();
                    }
                }
            }
            else if (m_messageboxdefaultbutton == MessageBoxDefaultButton.Button3)
            {
                // Button3 has a meaning only in three-button dialogs; Button1 and every other case
                // make no Focus call.
                if (driverbutton1.Visible && driverbutton2.Visible && driverbutton3.Visible)
                {
                    driverbutton3.Focus();
                }
            }
        }

        private void MessageBoxForm_FormClosing(object a_object, FormClosingEventArgs a_formclosingeventargs)
        {
            ValidateOkToShow();

            // Without a close box, no button returns Cancel, so a Cancel result here comes from
            // some other way of closing, and that close is refused.
            if (!ControlBox)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    a_formclosingeventargs.Cancel = true;
                }
            }

            if (m_messageboxbuttons == MessageBoxButtons.OK)
            {
                DialogResult = DialogResult.OK; // obviously this point is cancellable, but it must return OK
            }
        }

        /// <summary>
        /// m_messageboxbuttons and m_messageboxdefaultbutton hold constructor arguments for the
        /// event handlers; m_blShowIsOk is false only for the parameterless instance.
        /// </summary>
        private MessageBoxButtons m_messageboxbuttons;
        private MessageBoxDefaultButton m_messageboxdefaultbutton;
        private bool m_blShowIsOk;

        /// <summary>
        /// These defaults are used until ReportLabels supplies translated texts; because they are
        /// static, they are shared by all instances.
        /// </summary>
        private static string ms_strOk = "ok";
        private static string ms_strCancel = "cancel";
        private static string ms_strYes = "yes";
        private static string ms_strNo = "no";
        private static string ms_strRetry = "retry";
        private static string ms_strAbort = "abort";
        private static string ms_strIgnore = "ignore";
    }
}
