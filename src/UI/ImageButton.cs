using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velneto.LorsaTix.UI
{
    /// <summary>
    /// A button with images we can specify for each state
    /// </summary>
    public class ImageButton : Button
    {
        /// <summary>
        /// Images default to null. A state whose image is null falls back to the standard button
        /// drawing.
        /// </summary>
        private Image m_imageUp = null;
        private Image m_imageDown = null;
        private Image m_imageOver = null;
        private Image m_imageDisabled = null;

        /// <summary>
        /// m_blDown is true between a left press and the next release; m_blMouseOver is true
        /// between enter and leave.
        /// </summary>
        private bool m_blDown = false;
        private bool m_blMouseOver = false;

        /// <summary>
        /// Public constructor
        /// </summary>
        public ImageButton()
        {
            // Double buffer to reduce flicker when repainting
            DoubleBuffered = true;
        }

        /// <summary>
        /// Override OnPaint to just paint the correct image
        /// </summary>
        /// <param name="a_painteventargs">The paint arguments</param>
        protected override void OnPaint(PaintEventArgs a_painteventargs)
        {
            // base paint will paint background, etc.
            base.OnPaintBackground(a_painteventargs);

            // we only draw the image we want
            if (Image != null)
            {
                // Drawn at its natural size from the top-left corner, neither scaled nor centred.
                // The background painted above shows through any transparent pixels.
                a_painteventargs.Graphics.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height));
            }
            else
            {
                // if we didn't paint anything, just draw the default button
                base.OnPaint(a_painteventargs);
            }
        }

        /// <summary>
        /// Override OnMouseEnter
        /// </summary>
        /// <param name="a_eventargs">The event argss</param>
        protected override void OnMouseEnter(EventArgs a_eventargs)
        {
            // call the base
            base.OnMouseEnter(a_eventargs);

            // update the image
            m_blMouseOver = true;
            SetImage();
        }

        /// <summary>
        /// Override OnMouseLeave
        /// </summary>
        /// <param name="a_eventargs">the event args</param>
        protected override void OnMouseLeave(EventArgs a_eventargs)
        {
            // call the base
            base.OnMouseLeave(a_eventargs);

            // udpate the image
            m_blMouseOver = false;
            SetImage();
        }

        /// <summary>
        /// Override OnMouseDown
        /// </summary>
        /// <param name="a_mouseeventargs">Event args</param>
        protected override void OnMouseDown(MouseEventArgs a_mouseeventargs)
        {
            // call the base
            base.OnMouseDown(a_mouseeventargs);

            // update if it was the left button
            if ((a_mouseeventargs.Button & (MouseButtons.Left)) == (a_mouseeventargs.Button))
            {
                // put down the button
                m_blDown = true;
                // The test above passes only for Left or None. For Right, Right & Left = None,
                // which is not Right, so other buttons leave the image alone.
                SetImage();
            }
        }

        /// <summary>
        /// Override OnMouseUp
        /// </summary>
        /// <param name="a_mouseeventargs">event args</param>
        protected override void OnMouseUp(MouseEventArgs a_mouseeventargs)
        {
            // call the base
            base.OnMouseUp(a_mouseeventargs);
            
            // set the image
            m_blDown = false;
            // Releasing any mouse button clears the down state.
            SetImage();
        }

        /// <summary>
        /// Override OnEnableChanged
        /// </summary>
        /// <param name="a_eventargs">event args</param>
        protected override void OnEnabledChanged(EventArgs a_eventargs)
        {
            // call base class
            base.OnEnabledChanged(a_eventargs);

            // update the image
            SetImage();
        }

        private void SetImage()
        {
            // Priority is disabled, then down, then over, then up. This replaces Button.Image, so
            // an Image set directly is overwritten on the next state change.
            if (!Enabled)
            {
                this.Image = ImageDisabled;
            }
            else if (m_blDown)
            {
                this.Image = ImageDown;
            }
            else if (m_blMouseOver)
            {
                this.Image = ImageOver;
            }
            else
            {
                this.Image = ImageUp;
            }
        }

        #region Properties

        /// <summary>
        /// ImageUp
        /// </summary>
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("The image to display when the button is up")]
        public Image ImageUp
        {
            get { return m_imageUp; }
            set
            {
                // Assigning the same image again does nothing. A new image shows at once if it
                // matches the current state. The other three setters follow the same rule.
                if (!System.Object.ReferenceEquals(m_imageUp, value))
                {
                    m_imageUp = value;
                    SetImage();
                }
            }
        }

        /// <summary>
        /// ImageDown
        /// </summary>
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("The image to display when the button is down")]
        public Image ImageDown
        {
            get { return m_imageDown; }
            set
            {
                if (!System.Object.ReferenceEquals(m_imageDown, value))
                {
                    m_imageDown = value;
                    SetImage();
                }
            }
        }

        /// <summary>
        /// ImageOver
        /// </summary>
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("The image to display when the mouse is over the button")]
        public Image ImageOver
        {
            get { return m_imageOver; }
            set
            {
                if (!System.Object.ReferenceEquals(m_imageOver, value))
                {
                    m_imageOver = value;
                    SetImage();
                }
            }
        }

        /// <summary>
        /// ImageDisabled
        /// </summary>
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("The image to display when the button is disabled")]
        public Image ImageDisabled
        {
            get { return m_imageDisabled; }
            set
            {
                if (!System.Object.ReferenceEquals(m_imageDisabled, value))
                {
                    m_imageDisabled = value;
                    SetImage();
                }
            }
        }

        #endregion

    }
}
