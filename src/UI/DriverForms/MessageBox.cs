using System.Windows.Forms;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A wrapper for the standard MessageBox that has been overidden to globally change
    /// the focus if no default button is assigned.
    /// 
    /// Simply add this class to the application.
    /// The namespace Velneto.LorsaTix.UI.DriverForms must included in the project
    /// in addition to neccessary items required by this project.
    /// </summary>
    public class MessageBox
    {
        /// <summary>
        /// Shows the text with no caption.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(string a_szText)
        {
            // Inside this namespace MessageBox names this class rather than
            // System.Windows.Forms.MessageBox, so callers here get the driver dialog. Overloads
            // without a window take their owner from DriverFormBase.MessageBoxParent(). Omitted
            // arguments default to an empty caption, OK, no icon and Button1.
            return ShowInternal(DriverFormBase.MessageBoxParent(), a_szText,
                "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// An empty caption is shown as a single space by MessageBoxForm. With no icon, the dialog
        /// beeps whenever the text is not empty.
        /// </summary>
        public static DialogResult Show(IWin32Window a_iwin32window, string a_szText)
        {
            return ShowInternal(a_iwin32window, a_szText,
                "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(string a_szText, string a_szCaption)
        {
            return ShowInternal(DriverFormBase.MessageBoxParent(), a_szText,
                a_szCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(IWin32Window a_iwin32window, string a_szText, string a_szCaption)
        {
            return ShowInternal(a_iwin32window, a_szText,
                a_szCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons)
        {
            // With YesNo or AbortRetryIgnore the close box is hidden, and the dialog can only be
            // left through a button.
            return ShowInternal(DriverFormBase.MessageBoxParent(), a_szText,
                a_szCaption, a_messageboxbuttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(IWin32Window a_iwin32window, string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons)
        {
            return ShowInternal(a_iwin32window, a_szText,
                a_szCaption, a_messageboxbuttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <param name="a_messageboxicon">icon</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons, MessageBoxIcon a_messageboxicon)
        {
            // The icon also chooses the system sound, which plays as the form is built.
            return ShowInternal(DriverFormBase.MessageBoxParent(), a_szText,
                a_szCaption, a_messageboxbuttons, a_messageboxicon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <param name="a_messageboxicon">icon</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(IWin32Window a_iwin32window, string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons, MessageBoxIcon a_messageboxicon)
        {
            return ShowInternal(a_iwin32window, a_szText,
                a_szCaption, a_messageboxbuttons, a_messageboxicon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons,
        /// with the default button defined in a_messageboxdefaultbutton.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <param name="a_messageboxicon">icon</param>
        /// <param name="a_messageboxdefaultbutton">default button</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons,
            MessageBoxIcon a_messageboxicon, MessageBoxDefaultButton a_messageboxdefaultbutton)
        {
            // Button2 and Button3 count visible buttons in order. Button3 takes effect only when
            // three buttons are shown.
            return ShowInternal(DriverFormBase.MessageBoxParent(), a_szText, a_szCaption, a_messageboxbuttons,
                a_messageboxicon, a_messageboxdefaultbutton);
        }

        /// <summary>
        /// Shows a standard message box, displaying message a_szText, with title a_szCaption and buttons a_messageboxbuttons,
        /// with the default button defined in a_messageboxdefaultbutton.
        /// </summary>
        /// <param name="a_szText">text</param>
        /// <param name="a_szCaption">window title caption</param>
        /// <param name="a_messageboxbuttons">buttons</param>
        /// <param name="a_messageboxicon">icon</param>
        /// <param name="a_messageboxdefaultbutton">default button</param>
        /// <returns>DialogResult</returns>
        public static DialogResult Show(IWin32Window a_iwin32window, string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons,
            MessageBoxIcon a_messageboxicon, MessageBoxDefaultButton a_messageboxdefaultbutton)
        {
            return ShowInternal(a_iwin32window, a_szText, a_szCaption, a_messageboxbuttons,
                a_messageboxicon, a_messageboxdefaultbutton);
        }

        /// <summary>
        /// Every overload ends here. The form is built through the constructor that allows showing.
        /// ShowDialog blocks until a button or a close ends it, and the OK layout always returns
        /// OK.
        /// </summary>
        private static DialogResult ShowInternal(IWin32Window a_iwin32window, string a_szText, string a_szCaption, MessageBoxButtons a_messageboxbuttons,
            MessageBoxIcon a_messageboxicon, MessageBoxDefaultButton a_messageboxdefaultbutton)
        {
            MessageBoxForm messageboxform = new MessageBoxForm(a_szText, a_szCaption, a_messageboxbuttons,
                a_messageboxicon, a_messageboxdefaultbutton);

            return messageboxform.ShowDialog(a_iwin32window);
        }
    }
}
