using System;
using System.Drawing;

namespace Velneto.LorsaTix.UI
{
    /// <summary>
    /// Says which selection frame changed. The frame's geometry is read from the frame itself
    /// (DriverPreviewControl.CurrentSelectionFrame), so only the id is kept.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        private string m_strSelectionID;

        /// <summary>
        /// Constructor, called by SelectionFrame with its id and state after a change
        /// </summary>
        /// <param name="a_strSelectionID">the frame's id</param>
        /// <param name="a_rectangle">the frame's rectangle (not kept)</param>
        /// <param name="a_fAngle">the frame's angle in degrees (not kept)</param>
        /// <param name="a_changemode">what changed (not kept)</param>
        public SelectionChangedEventArgs(string a_strSelectionID, Rectangle a_rectangle, float a_fAngle, SelectionFrame.ChangeMode a_changemode)
        {
            m_strSelectionID = a_strSelectionID;
        }

        /// <summary>
        /// The frame's id
        /// </summary>
        public string SelectionID
        {
            get { return m_strSelectionID; }
        }
    }
}
