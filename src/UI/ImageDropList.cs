using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Velneto.LorsaTix.UI
{
    /// <summary>
    /// A ComboBox that shows pictures: one item per image of Images, each drawn scaled to fit the
    /// item's height (DrawMode must be an owner-draw mode).
    /// </summary>
    public class ImageDropList : ComboBox
    {
        private ArrayList m_arraylistImages = null;

        /// <summary>
        /// The images to choose from (an ArrayList of Image), or null for none. Setting it
        /// replaces the items; SelectedIndex then indexes this list.
        /// </summary>
        public ArrayList Images
        {
            get { return m_arraylistImages; }
            set
            {
                m_arraylistImages = value;
                BeginUpdate();
                Items.Clear();
                if (m_arraylistImages != null)
                {
                    foreach (Image image in m_arraylistImages)
                        Items.Add(image);
                }
                EndUpdate();
            }
        }

        /// <summary>
        /// Every item, including the edit portion, is ItemHeight high.
        /// </summary>
        /// <param name="a_measureitemeventargs">the item to measure</param>
        protected override void OnMeasureItem(MeasureItemEventArgs a_measureitemeventargs)
        {
            base.OnMeasureItem(a_measureitemeventargs);
            a_measureitemeventargs.ItemHeight = ItemHeight;
        }

        /// <summary>
        /// Draws the item's image centred in its bounds, scaled down to fit with its aspect kept.
        /// </summary>
        /// <param name="a_draweventargs">the item to draw</param>
        protected override void OnDrawItem(DrawItemEventArgs a_draweventargs)
        {
            a_draweventargs.DrawBackground();
            if ((a_draweventargs.Index >= 0) && (a_draweventargs.Index < Items.Count))
            {
                Image image = Items[a_draweventargs.Index] as Image;
                if (image != null)
                {
                    Rectangle rectangleBounds = a_draweventargs.Bounds;
                    float fScale = System.Math.Min(1.0f, System.Math.Min((float)(rectangleBounds.Width - 2) / image.Width, (float)(rectangleBounds.Height - 2) / image.Height));
                    int iWidth = (int)(image.Width * fScale);
                    int iHeight = (int)(image.Height * fScale);
                    a_draweventargs.Graphics.DrawImage(image,
                        rectangleBounds.X + (rectangleBounds.Width - iWidth) / 2,
                        rectangleBounds.Y + (rectangleBounds.Height - iHeight) / 2,
                        iWidth, iHeight);
                }
            }
            a_draweventargs.DrawFocusRectangle();
            base.OnDrawItem(a_draweventargs);
        }
    }
}
