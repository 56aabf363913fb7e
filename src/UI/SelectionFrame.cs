/*
 * Keeps a rotatable rectangular selection over a WinForms parent control: it takes the parent's
 * paint and mouse event arguments through its OnPaint and OnMouse methods, draws an outline with
 * eight size grips and a rotate grip, edits the box as the user drags, and raises
 * SelectionChanged. The box exists in two forms: an integer rectangle in unscaled units
 * (m_rectangle) and a float rectangle multiplied by Scale (m_rectanglef), which is rotated about a
 * pivot to form the drawn path. Setters and Select convert the integer rectangle to floats in
 * UpdateFromSelectionBase, while mouse edits change the float rectangle directly. Both then pass
 * through UpdateFromSelectionUser, which rebuilds the path, and UpdateFromPath, which derives
 * grips, angle, limits and the integer rectangle from the path corners before notifying. A drag
 * runs HitTest to pick the mode and cursor, then OnMouseDown, OnMouseMove calls and OnMouseUp; a
 * programmatic rotation runs BeginRotate, RotateTo and EndRotate in that order.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.UI
{
    /// <summary>
    /// Is not a Control itself: it invalidates and reads the size of Parent, and it owns
    /// m_graphicspath, which Dispose releases together with its SizeChanged subscription on the
    /// parent.
    /// </summary>
    public class SelectionFrame : IDisposable
    {
        /// <summary>
        /// Loaded once from a manifest resource embedded in this assembly; HitTest hands it out as
        /// the cursor over the rotate grip.
        /// </summary>
        private static readonly Cursor CursorRotate
            = new Cursor( Assembly.GetExecutingAssembly().GetManifestResourceStream( "Velneto.LorsaTix.UI.rotate.cur" ) );

        // Constants
        public static readonly Color DEFAULT_COLOR_GRIPSIZE = Color.White;
        public static readonly Color DEFAULT_COLOR_GRIPROTATE = Color.LightGreen;
        /// <summary>
        /// The outline defaults reuse the fill colors, so by default the one-pixel highlight ring
        /// drawn inside each grip matches its fill.
        /// </summary>
        public static readonly Color DEFAULT_COLOR_GRIPSIZEOUTLINE = DEFAULT_COLOR_GRIPSIZE;
        public static readonly Color DEFAULT_COLOR_GRIPROTATEOUTLINE = DEFAULT_COLOR_GRIPROTATE;
        public static readonly Color DEFAULT_COLOR_BORDER = Color.Black;
        /// <summary>
        /// Grip diameter in pixels; it also pads Bounds and pushes the rotate grip 2 × 8 = 16
        /// pixels beyond the bottom-right corner.
        /// </summary>
        public static readonly int DEFAULT_GRIP_SIZE = 8;

        // Event
        private SelectionChangedEventHandler m_selectionchangedeventhandler = null;
        /// <summary>
        /// Raised through OnSelectionChanged by NotifyChanged: at the end of UpdateFromPath and on
        /// each step of a rotate drag, but not while the Scale setter is running.
        /// </summary>
        [Description( "This event will be raised when the selection has changed." )]
        public event SelectionChangedEventHandler SelectionChanged
        {
            // Synchronized locks the instance while the delegate is combined, so concurrent
            // subscribe and unsubscribe calls do not lose each other's handlers.
            [MethodImpl( MethodImplOptions.Synchronized )]
            add { m_selectionchangedeventhandler += value; }
            [MethodImpl( MethodImplOptions.Synchronized )]
            remove { m_selectionchangedeventhandler -= value; }
        }

        /// <summary>
        /// Which part of the frame a drag changes; HitTest sets it from the grip under the cursor,
        /// and SelectionChanged events carry it so listeners can tell how the box changed.
        /// </summary>
        public enum ChangeMode
        {
            /// <summary>
            /// No grip and no interior was hit; OnMouseMove ignores drags in this mode.
            /// </summary>
            None,
            TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left,
            /// <summary>
            /// Move drags use screen deltas directly; Rotate turns the box about its pivot and is
            /// reported to listeners as All.
            /// </summary>
            Move, Rotate,
            /// <summary>
            /// Set during whole-box replacements by Select and the Rectangle setter, and
            /// substituted for Rotate in notifications.
            /// </summary>
            All
        }

        // Instance local variables

        private String m_strID = null;

        /// <summary>
        /// Cursor picked by the last HitTest, exposed through the Cursor property; null until
        /// HitTest first runs.
        /// </summary>
        private Cursor m_cursor = null;
        /// <summary>
        /// Its client size bounds moves, resizes and rotations, and its SizeChanged event triggers
        /// CalcLimits.
        /// </summary>
        private Control m_controlParent = null;
        /// <summary>
        /// Multiplier from the unscaled integer rectangle to the drawn float coordinates.
        /// </summary>
        private double m_dScale = 1.0;
        private ChangeMode m_changemode = ChangeMode.None;

        /// <summary>
        /// Clamped mouse position from the previous move or the button press; each move applies
        /// only the delta from this point.
        /// </summary>
        private PointF m_pointfLastMouse = new PointF();
        /// <summary>
        /// Degrees, clockwise on screen because the y axis points down; after UpdateFromPath
        /// rebuilds from the corners it lies between -45 and 45.
        /// </summary>
        private float m_fAngle = 0.0F;

        /// <summary>
        /// Range the top-left corner may take during Move so that every rotated corner stays inside
        /// the parent; computed by CalcLimits.
        /// </summary>
        private float m_fMinX = 0.0F;
        private float m_fMaxX = 0.0F;
        private float m_fMinY = 0.0F;
        private float m_fMaxY = 0.0F;
        /// <summary>
        /// Size bounds in scaled units: the minimums come from MinWidth and MinHeight, and the
        /// maximums are computed by CalcLimits separately for each edge being dragged.
        /// </summary>
        private float m_fMinHeight = 0.0F;
        private float m_fMaxHeightResizeTop = 0.0F;
        private float m_fMaxHeightResizeBottom = 0.0F;
        private float m_fMinWidth = 0.0F;
        private float m_fMaxWidthResizeRight = 0.0F;
        private float m_fMaxWidthResizeLeft = 0.0F;

        /// <summary>
        /// The selection in unscaled integer units, as reported to listeners; when rebuilt from the
        /// path it is the floored location and ceiled size after dividing by Scale.
        /// </summary>
        private Rectangle m_rectangle = Rectangle.Empty;
        /// <summary>
        /// Closed polygon of the rotated box in parent coordinates; null until the first update,
        /// and replaced with a new path (the old one disposed) on every UpdateFromSelectionUser.
        /// </summary>
        private GraphicsPath m_graphicspath = null;

        /// <summary>
        /// Corner and edge-midpoint grip centers taken from the path corners in UpdateFromPath, so
        /// "top-left" is whichever corner has a near-horizontal edge running right from it.
        /// </summary>
        private PointF m_pointfGripTopLeft = new PointF();
        private PointF m_pointfGripTop = new PointF();
        private PointF m_pointfGripTopRight = new PointF();
        private PointF m_pointfGripRight = new PointF();
        private PointF m_pointfGripBottomRight = new PointF();
        private PointF m_pointfGripBottom = new PointF();
        private PointF m_pointfGripBottomLeft = new PointF();
        private PointF m_pointfGripLeft = new PointF();
        /// <summary>
        /// Center of the rotate grip, on the extension of the top-left to bottom-right diagonal.
        /// </summary>
        private PointF m_pointfGripRotate = new PointF();
        /// <summary>
        /// Point the path is rotated about: the top-left of m_rectanglef after base updates and
        /// moves, and the top-left grip after UpdateFromPath.
        /// </summary>
        private PointF m_pointfPivot = new PointF();

        /// <summary>
        /// Unrotated box in scaled units; its location is normally the pivot, so rotating about the
        /// pivot turns the box about its own top-left corner.
        /// </summary>
        private RectangleF m_rectanglef = Rectangle.Empty;
        /// <summary>
        /// Squares GripSize wide centered on the grip points, used both for hit testing and for
        /// drawing; rebuilt by CreateGripRects.
        /// </summary>
        private RectangleF m_rectanglefGripTopLeft = new RectangleF();
        private RectangleF m_rectanglefGripTop = new RectangleF();
        private RectangleF m_rectanglefGripTopRight = new RectangleF();
        private RectangleF m_rectanglefGripRight = new RectangleF();
        private RectangleF m_rectanglefGripBottomRight = new RectangleF();
        private RectangleF m_rectanglefGripBottom = new RectangleF();
        private RectangleF m_rectanglefGripBottomLeft = new RectangleF();
        private RectangleF m_rectanglefGripLeft = new RectangleF();
        private RectangleF m_rectanglefGripRotate = new RectangleF();
        private RectangleF m_rectanglefPivot = new RectangleF();

        /// <summary>
        /// Dash of 3 and gap of 6 pen widths, used for the outline while a drag is in progress.
        /// </summary>
        private float[] m_afDashPattern = new float[] { 3, 6 };

        /// <summary>
        /// Set from the first dragged mouse move (or BeginRotate) until OnMouseUp or EndRotate;
        /// while set, OnPaint draws only the dashed outline and rotate updates skip UpdateFromPath.
        /// </summary>
        private Boolean m_blUserChangingBox = false;
        private Boolean m_blDrawFrameAroundGrips = true;

        private int m_iGripSize = DEFAULT_GRIP_SIZE;
        private Color m_colorBorder = DEFAULT_COLOR_BORDER;
        private Color m_colorGripSize = DEFAULT_COLOR_GRIPSIZE;
        private Color m_colorGripRotate = DEFAULT_COLOR_GRIPROTATE;
        private Color m_colorGripSizeOutline = DEFAULT_COLOR_GRIPSIZEOUTLINE;
        private Color m_colorGripRotateOutline = DEFAULT_COLOR_GRIPROTATEOUTLINE;
        private Boolean m_blAllowRotate = true;

        /// <summary>
        /// Angle in degrees of the box diagonal below its top edge, atan(height / width); the
        /// rotate grip sits on this diagonal, so Rotate subtracts it to turn a mouse angle into a
        /// box angle. Example: a 100 × 50 box gives about 26.57.
        /// </summary>
        private float m_fRotateAngleOffset = 0.0F;

        // These 2 flags are used to determine who triggered the internal update, the selection object (first) or the user (second)
        private Boolean m_blUpdatingFromSelectionBase = false;
        /// <summary>
        /// Set only while UpdateFromSelectionUser runs; when UpdateFromPath runs with it clear
        /// (mouse up or EndRotate), it always re-derives angle, size and location from the corners.
        /// </summary>
        private Boolean m_blUpdatingFromSelectionUser = false;

        /// <summary>
        /// Cleared only inside the Scale setter, so rescaling raises no SelectionChanged.
        /// </summary>
        private bool m_blNotifyChanged = true;

        //
        // Constructors
        //
        public SelectionFrame() { }

        /// <summary>
        /// Parent is assigned first so the size subscription and limits exist, then Select applies
        /// the rectangle and angle and reports the change as All.
        /// </summary>
        public SelectionFrame( Control a_controlParent, String a_strID, Rectangle a_rectangle, float a_fAngle )
        {
            Parent = a_controlParent;
            m_strID = a_strID;
            Select( a_rectangle, a_fAngle );
        }

        //
        // Instance methods
        //
        public void Dispose()
        {
            // The path is still null for a frame that never received a non-empty rectangle.
            if ( m_graphicspath != null )
            {
                m_graphicspath.Dispose();
                m_graphicspath = null;
            }
            // Unsubscribing stops parent resizes from calling CalcLimits on this frame after
            // disposal.
            if ( Parent != null )
                Parent.SizeChanged -= this.Parent_SizeChanged;
        }

        /// <summary>
        /// Swaps width and height of the unscaled rectangle in place, keeping its location, and
        /// only when IsFlipable reports that the swapped box at the current angle fits in the
        /// parent client area; the mode is BottomRight during the update so listeners see a
        /// bottom-right resize, then the previous mode is restored.
        /// </summary>
        public void Rotate()
        {
            if ( IsFlipable == false )
                return;

            ChangeMode changemodeSaved = m_changemode;
            m_changemode = ChangeMode.BottomRight;
            m_rectangle = new Rectangle( m_rectangle.Location, new Size( m_rectangle.Height, m_rectangle.Width ) );
            UpdateFromSelectionBase();
            m_changemode = changemodeSaved;
        }

        /// <summary>
        /// With the mode Rotate and the changing flag set, each following RotateTo only rebuilds
        /// the path, invalidates and notifies, skipping grips and limits until EndRotate; the mode
        /// stays Rotate afterwards.
        /// </summary>
        public void BeginRotate()
        {
            m_changemode = ChangeMode.Rotate;
            m_blUserChangingBox = true;
        }

        /// <summary>
        /// With the user flag clear, UpdateFromPath re-derives angle, size, location, grips and
        /// limits from the final path and notifies once more.
        /// </summary>
        public void EndRotate()
        {
            m_blUserChangingBox = false;
            UpdateFromPath();
        }

        /// <summary>
        /// Applies the target angle, then backs off toward the previous angle in 0.1-degree steps
        /// until the box outline fits inside the parent client rectangle, and returns the angle
        /// actually kept; Parent must be set. Example: going from 10 to 30 when 30 does not fit
        /// tries 29.9, 29.8 and so on, and once a trial drops below 10 it restores 10.
        /// </summary>
        public float RotateTo( float a_fAngle )
        {
            if ( m_fAngle == a_fAngle )
                return m_fAngle;

            // Quadrants decide the back-off direction; a move from quadrant 3 to 0 counts as an
            // increase and 0 to 3 as a decrease, so a small turn across 0 degrees is handled as
            // such. Example: -10 (quadrant 3 after adding 360) to 10 counts as increasing, so the
            // trials step down from 10.
            int iQuadrantTarget = QuadrantFromAngle( a_fAngle );
            int iQuadrantOriginal = QuadrantFromAngle( m_fAngle );

            Boolean blCounterClockwise;
            if ( iQuadrantTarget == 0 && iQuadrantOriginal == 3 )
                blCounterClockwise = true;
            else if ( iQuadrantTarget == 3 && iQuadrantOriginal == 0 )
                blCounterClockwise = false;
            else
                blCounterClockwise = ( iQuadrantTarget > iQuadrantOriginal ) || ( ( iQuadrantTarget == iQuadrantOriginal ) && ( a_fAngle > m_fAngle ) );

            // Original angle, kept for the stop test and for restoring.
            float fAngle = m_fAngle;
            m_fAngle = a_fAngle;

            int iOffset = 0;
            do
            {
                UpdateFromSelectionUser();
                // FrameBounds is the pixel box of the new outline only; grips and the rotate
                // handle may still extend past the parent.
                if ( Parent.ClientRectangle.Contains( FrameBounds ) )
                    break;

                if ( blCounterClockwise )
                    iOffset -= 1;
                else
                    iOffset += 1;

                // The offset counts tenths of a degree: an offset of -3 gives the target minus
                // 0.3.
                m_fAngle = a_fAngle + (float)iOffset / 10;

                // Gives up after 3600 steps (a full turn) or once the trial angle passes the
                // original numerically, then restores the original angle and path.
                if ( ( iOffset % 3600 == 0 ) || ( ( blCounterClockwise == true ) && ( m_fAngle < fAngle ) ) ||
                     ( ( blCounterClockwise == false ) && ( m_fAngle > fAngle ) ) )
                {
                    m_fAngle = fAngle;
                    UpdateFromSelectionUser();
                    break;
                }
            }
            while ( true );
            return m_fAngle;
        }

        /// <summary>
        /// Replaces rectangle and angle, both in unscaled units, and runs the full update; mode All
        /// is in effect only during the update, so the event reports All, and the previous mode is
        /// restored. A rectangle equal to Rectangle.Empty rebuilds nothing.
        /// </summary>
        public void Select( Rectangle a_rectangle, float a_fAngle )
        {
            ChangeMode changemodeSaved = m_changemode;
            m_changemode = ChangeMode.All;
            m_rectangle = a_rectangle;
            m_fAngle = a_fAngle;
            UpdateFromSelectionBase();
            m_changemode = changemodeSaved;
        }

        /// <summary>
        /// Picks the change mode and cursor for a point in parent coordinates: grip squares are
        /// tried in a fixed order and the first that contains the point wins, the rotate grip
        /// counts only when rotation is allowed, and otherwise a point inside the outline means
        /// Move. Returns false, with mode None and the default cursor, when nothing is hit.
        /// </summary>
        public Boolean HitTest( Point a_point )
        {
            if ( m_rectanglefGripTopLeft.Contains( a_point ) )
            {
                m_changemode = ChangeMode.TopLeft;
                m_cursor = Cursors.SizeNWSE;
            }
            else if ( m_rectanglefGripTop.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeNS;
                m_changemode = ChangeMode.Top;
            }
            else if ( m_rectanglefGripTopRight.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeNESW;
                m_changemode = ChangeMode.TopRight;
            }
            else if ( m_rectanglefGripRight.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeWE;
                m_changemode = ChangeMode.Right;
            }
            else if ( m_rectanglefGripBottomRight.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeNWSE;
                m_changemode = ChangeMode.BottomRight;
            }
            else if ( m_rectanglefGripBottom.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeNS;
                m_changemode = ChangeMode.Bottom;
            }
            else if ( m_rectanglefGripBottomLeft.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeNESW;
                m_changemode = ChangeMode.BottomLeft;
            }
            else if ( m_rectanglefGripLeft.Contains( a_point ) )
            {
                m_cursor = Cursors.SizeWE;
                m_changemode = ChangeMode.Left;
            }
            else if ( AllowRotate && m_rectanglefGripRotate.Contains( a_point ) )
            {
                m_cursor = CursorRotate;
                m_changemode = ChangeMode.Rotate;
            }
            else
            {
                m_cursor = Cursors.Default;
                m_changemode = ChangeMode.None;
                // Copies each subpath of the frame path into a scratch path and tests its fill
                // area; the frame path holds one closed figure, so this is a single interior test.
                using ( GraphicsPath graphicspath = new GraphicsPath() )
                using ( GraphicsPathIterator graphicspathiterator = new GraphicsPathIterator( m_graphicspath ) )
                {
                    graphicspathiterator.Rewind();
                    for ( int i = 0; i < graphicspathiterator.SubpathCount; i++ )
                    {
                        graphicspathiterator.NextMarker( graphicspath );
                        if ( graphicspath.IsVisible( a_point ) )
                        {
                            m_cursor = Cursors.SizeAll;
                            m_changemode = ChangeMode.Move;
                            break;
                        }
                    }
                }
            }
            return ( m_changemode != ChangeMode.None );
        }

        /// <summary>
        /// Invalidates only Bounds, which covers the outline, grips and rotate handle; painting
        /// happens on the parent's next paint.
        /// </summary>
        public void Invalidate()
        {
            if ( Parent != null )
                Parent.Invalidate( Bounds );
        }

        /// <summary>
        /// Same area as Invalidate, but Update makes the parent paint it at once; UpdateFromPath
        /// calls this after each rebuild.
        /// </summary>
        public void Refresh()
        {
            if ( Parent != null )
            {
                Parent.Invalidate( Bounds );
                Parent.Update();
            }
        }

        /// <summary>
        /// Draws with the parent's Graphics and does nothing before the first path exists. During a
        /// drag only a dashed outline is drawn; otherwise outline, rotate line, grip fills, grip
        /// borders and highlight rings follow in that order, so later shapes sit on top of earlier
        /// ones.
        /// </summary>
        public void OnPaint( PaintEventArgs a_painteventargs )
        {
            if ( m_graphicspath != null )
            {
                if ( m_blUserChangingBox == true )
                {
                    using ( Pen pen = new Pen( BorderColor, 1 ) )
                    {
                        pen.DashPattern = m_afDashPattern;
                        a_painteventargs.Graphics.DrawPath( pen, m_graphicspath );
                    }
                }
                else
                {
                    // The smoothing mode is set on the caller's Graphics and stays in effect for
                    // anything painted with it afterwards.
                    a_painteventargs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // Draw path and grip center/rotate
                    using ( Pen pen = new Pen( BorderColor, 1 ) )
                    {
                        a_painteventargs.Graphics.DrawPath( pen, m_graphicspath );
                        
                        // The connecting line runs from the bottom-right corner to the rotate
                        // grip, along the diagonal extension.
                        if ( m_blAllowRotate == true )
                            a_painteventargs.Graphics.DrawLine( pen, m_pointfGripBottomRight, m_pointfGripRotate );
                    }

                    // Fill grips center/rotate
                    using ( SolidBrush solidbrush = new SolidBrush( GripSizeColor ) )
                    {
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripTopLeft );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripTop );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripTopRight );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripRight );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripBottomRight );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripBottom );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripBottomLeft );
                        a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripLeft );
                    }

                    if ( m_blAllowRotate == true )
                    {
                        using ( SolidBrush solidbrush = new SolidBrush( GripRotateColor ) )
                        {
                            a_painteventargs.Graphics.FillEllipse( solidbrush, m_rectanglefGripRotate );
                        }
                    }

                    // Draw outline grips around grips
                    if ( m_blDrawFrameAroundGrips == true )
                    {
                        using ( Pen pen = new Pen( BorderColor, 1 ) )
                        {
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripTopLeft );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripTop );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripTopRight );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripRight );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripBottomRight );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripBottom );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripBottomLeft );
                            a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripLeft );
                            if ( m_blAllowRotate == true )
                                a_painteventargs.Graphics.DrawEllipse( pen, m_rectanglefGripRotate );
                        }
                    }

                    // Draw size grip highlights
                    using ( Pen pen = new Pen( GripSizeOutlineColor, 1 ) )
                    {
                        // Each highlight ring is inset one pixel on every side, so a grip of 8
                        // gets a 6 × 6 ring inside its border ring.
                        float fOffset = 1;
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripTopLeft.X + fOffset,
                            m_rectanglefGripTopLeft.Y + fOffset,
                            m_rectanglefGripTopLeft.Width - fOffset - fOffset,
                            m_rectanglefGripTopLeft.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripTop.X + fOffset,
                            m_rectanglefGripTop.Y + fOffset,
                            m_rectanglefGripTop.Width - fOffset - fOffset,
                            m_rectanglefGripTop.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripTopRight.X + fOffset,
                            m_rectanglefGripTopRight.Y + fOffset,
                            m_rectanglefGripTopRight.Width - fOffset - fOffset,
                            m_rectanglefGripTopRight.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripRight.X + fOffset,
                            m_rectanglefGripRight.Y + fOffset,
                            m_rectanglefGripRight.Width - fOffset - fOffset,
                            m_rectanglefGripRight.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripBottomRight.X + fOffset,
                            m_rectanglefGripBottomRight.Y + fOffset,
                            m_rectanglefGripBottomRight.Width - fOffset - fOffset,
                            m_rectanglefGripBottomRight.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripBottom.X + fOffset,
                            m_rectanglefGripBottom.Y + fOffset,
                            m_rectanglefGripBottom.Width - fOffset - fOffset,
                            m_rectanglefGripBottom.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripBottomLeft.X + fOffset,
                            m_rectanglefGripBottomLeft.Y + fOffset,
                            m_rectanglefGripBottomLeft.Width - fOffset - fOffset,
                            m_rectanglefGripBottomLeft.Height - fOffset - fOffset );
                        a_painteventargs.Graphics.DrawEllipse( pen,
                            m_rectanglefGripLeft.X + fOffset,
                            m_rectanglefGripLeft.Y + fOffset,
                            m_rectanglefGripLeft.Width - fOffset - fOffset,
                            m_rectanglefGripLeft.Height - fOffset - fOffset );
                    }

                    // Draw rotate grip highlight
                    if ( m_blAllowRotate == true )
                    {
                        using ( Pen pen = new Pen( GripRotateOutlineColor, 1 ) )
                        {
                            float fOffset = 1;
                            a_painteventargs.Graphics.DrawEllipse( pen,
                                m_rectanglefGripRotate.X + fOffset,
                                m_rectanglefGripRotate.Y + fOffset,
                                m_rectanglefGripRotate.Width - fOffset - fOffset,
                                m_rectanglefGripRotate.Height - fOffset - fOffset );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only if a drag actually moved the box; clearing the flag first lets OnPaint draw
        /// the full grips again, and UpdateFromPath, running with the user flag clear, recomputes
        /// angle, size and location from the final path.
        /// </summary>
        public void OnMouseUp( MouseEventArgs a_mouseeventargs )
        {
            if ( m_blUserChangingBox == true )
            {
                m_blUserChangingBox = false;
                UpdateFromPath();
            }
        }
        /// <summary>
        /// Stores the press point for left-button presses so the first move measures its delta from
        /// it; after HitTest returned None nothing is stored.
        /// </summary>
        public void OnMouseDown( MouseEventArgs a_mouseeventargs )
        {
            if ( ( a_mouseeventargs.Button & MouseButtons.Left ) == MouseButtons.Left )
            {
                switch ( m_changemode )
                {
                    case SelectionFrame.ChangeMode.None:
                        break;
                    case SelectionFrame.ChangeMode.Rotate:
                        m_pointfLastMouse = a_mouseeventargs.Location;
                        break;
                    default:
                        m_pointfLastMouse = a_mouseeventargs.Location;
                        break;
                }
            }
        }

        /// <summary>
        /// Applies a left-button drag according to the mode chosen by HitTest: the mouse point is
        /// held within the parent, resize deltas are converted into the box's own unrotated axes,
        /// the edit is applied to m_rectanglef and the path is rebuilt. Rotate drags use the raw
        /// mouse position instead.
        /// </summary>
        public void OnMouseMove( MouseEventArgs a_mouseeventargs )
        {
            if ( m_graphicspath == null )
                return;

            if ( ( a_mouseeventargs.Button & MouseButtons.Left ) == MouseButtons.Left )
            {
                if ( m_changemode == ChangeMode.None )
                    return;

                // Set on the first dragged move; it switches OnPaint to the dashed outline and
                // makes rotate updates skip UpdateFromPath.
                m_blUserChangingBox = true;

                PointF pointfMouse = a_mouseeventargs.Location;

                if ( Parent != null )
                {
                    // If the previous point was already pinned to a parent edge and the mouse is
                    // still outside, the previous point is reused, so the delta is zero and the
                    // box stays where it is.
                    if ( ( m_pointfLastMouse.X == Parent.Width || m_pointfLastMouse.X == 0 || m_pointfLastMouse.Y == Parent.Height || m_pointfLastMouse.Y == 0 ) &&
                         !Parent.ClientRectangle.Contains( a_mouseeventargs.Location ) )
                        pointfMouse = m_pointfLastMouse;
                    else if ( pointfMouse.X > Parent.Width || pointfMouse.X < 0 )
                    {
                        // Clamping X also drops vertical motion when Y is still inside, since Y
                        // takes the previous value. Example: parent width 400, previous (390, 100)
                        // and mouse (420, 130) give (400, 100), a delta of (10, 0).
                        if ( pointfMouse.X > Parent.Width )
                            pointfMouse.X = Parent.Width;
                        else
                            pointfMouse.X = 0;

                        if ( pointfMouse.Y > Parent.Height || pointfMouse.Y < 0 )
                        {
                            if ( pointfMouse.Y > Parent.Height )
                                pointfMouse.Y = Parent.Height;
                            else
                                pointfMouse.Y = 0;
                        }
                        else
                            pointfMouse.Y = m_pointfLastMouse.Y;
                    }
                    else if ( pointfMouse.Y > Parent.Height || pointfMouse.Y < 0 )
                    {
                        // Y is outside but X is inside: X is frozen at the previous value and Y is
                        // clamped to 0 or the parent height.
                        pointfMouse.X = m_pointfLastMouse.X;
                        if ( pointfMouse.Y > Parent.Height )
                            pointfMouse.Y = Parent.Height;
                        else
                            pointfMouse.Y = 0;
                    }
                }

                PointF pointfMouseUnrotated, pointfLastMouseUnrotated;
                // Move and Rotate work in screen coordinates; edge resizes need the motion along
                // the box's own width and height axes.
                if ( m_changemode == ChangeMode.Rotate || m_changemode == ChangeMode.Move )
                {
                    pointfMouseUnrotated = pointfMouse;
                    pointfLastMouseUnrotated = m_pointfLastMouse;
                }
                else
                {
                    // Both points are un-rotated about the same pivot, so only the rotation
                    // affects their difference. Example: at 90 degrees a screen move of (0, 10)
                    // becomes (10, 0), lengthening the box along its width.
                    pointfMouseUnrotated = GetPointUnrotated( pointfMouse );
                    pointfLastMouseUnrotated = GetPointUnrotated( m_pointfLastMouse );
                }
                float fDiffX = pointfMouseUnrotated.X - pointfLastMouseUnrotated.X;
                float fDiffY = pointfMouseUnrotated.Y - pointfLastMouseUnrotated.Y;

                switch ( m_changemode )
                {
                    case ChangeMode.Move:
                        Move( fDiffX, fDiffY );
                        UpdateFromSelectionUser();
                        break;
                    // Corner grips apply the two edge resizes one after the other, and each edge
                    // is clamped on its own.
                    case ChangeMode.TopLeft:
                        ResizeByTopEdge( fDiffY );
                        ResizeByLeftEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.Top:
                        ResizeByTopEdge( fDiffY );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.TopRight:
                        ResizeByTopEdge( fDiffY );
                        ResizeByRightEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.Right:
                        ResizeByRightEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.BottomRight:
                        ResizeByBottomEdge( fDiffY );
                        ResizeByRightEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.Bottom:
                        ResizeByBottomEdge( fDiffY );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.BottomLeft:
                        ResizeByBottomEdge( fDiffY );
                        ResizeByLeftEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.Left:
                        ResizeByLeftEdge( fDiffX );
                        UpdateFromSelectionUser();
                        break;
                    case ChangeMode.Rotate:
                        // Uses the raw event position rather than the clamped point; RotateTo does
                        // its own fitting against the parent.
                        Rotate( a_mouseeventargs.X, a_mouseeventargs.Y );
                        break;
                    case ChangeMode.None:
                        break;
                }
                // Stored after clamping so the next delta continues from where the box was allowed
                // to go.
                m_pointfLastMouse = pointfMouse;
            }
        }

        /// <summary>
        /// Logs and throws ArgumentNullException for a null argument; raises the event only when at
        /// least one handler is attached.
        /// </summary>
        protected virtual void OnSelectionChanged( SelectionChangedEventArgs a_selectionchangedeventargs )
        {
            if ( a_selectionchangedeventargs == null )
            {
                Log.WriteMessage( "Null argument: a_selectionchangedeventargs" );
                throw new ArgumentNullException();
            }
            if ( m_selectionchangedeventhandler != null )
            {
                m_selectionchangedeventhandler( this, a_selectionchangedeventargs );
            }
        }

        /// <summary>
        /// Rebuilds every grip square from the current grip centers; needed after the centers or
        /// GripSize change.
        /// </summary>
        private void CreateGripRects()
        {
            m_rectanglefGripTopLeft = GripRectFromGripPoint( m_pointfGripTopLeft );
            m_rectanglefGripTop = GripRectFromGripPoint( m_pointfGripTop );
            m_rectanglefGripTopRight = GripRectFromGripPoint( m_pointfGripTopRight );
            m_rectanglefGripRight = GripRectFromGripPoint( m_pointfGripRight );
            m_rectanglefGripBottomRight = GripRectFromGripPoint( m_pointfGripBottomRight );
            m_rectanglefGripBottom = GripRectFromGripPoint( m_pointfGripBottom );
            m_rectanglefGripBottomLeft = GripRectFromGripPoint( m_pointfGripBottomLeft );
            m_rectanglefGripLeft = GripRectFromGripPoint( m_pointfGripLeft );
            m_rectanglefGripRotate = GripRectFromGripPoint( m_pointfGripRotate );
            m_rectanglefPivot = GripRectFromGripPoint( m_pointfPivot );
        }

        // Determine the unrotated cartesian point.
        private PointF GetPointUnrotated( PointF a_pointF )
        {
            // Translates to the pivot and rotates by minus the angle, giving coordinates along the
            // box's top edge (x) and left edge (y). Example: at 90 degrees a point 10 below the
            // pivot maps to (10, 0).
            float fDiffX = a_pointF.X - m_pointfPivot.X;
            float fDiffY = a_pointF.Y - m_pointfPivot.Y;
            double dTheta = -( m_fAngle * Math.PI ) / 180.0;

            PointF pointfUnrotated = new PointF(
                (float)( fDiffX * Math.Cos( dTheta ) - fDiffY * Math.Sin( dTheta ) ),
                (float)( fDiffX * Math.Sin( dTheta ) + fDiffY * Math.Cos( dTheta ) ) );

            return pointfUnrotated;
        }

        /// <summary>
        /// Keeps the move and resize limits in step with the parent's new size.
        /// </summary>
        private void Parent_SizeChanged( object a_objectSender, EventArgs a_eventargs )
        {
            CalcLimits();
        }

        /// <summary>
        /// A leftward drag (negative delta) grows the width and moves X left by the same amount, so
        /// the right edge stays in place in unrotated terms; the change is clamped to the minimum
        /// width, the left-edge maximum and X not below 0. Example: width 100, minimum 20 and a
        /// drag of +90 becomes -80, leaving width 20 with X moved right by 80.
        /// </summary>
        private void ResizeByLeftEdge( float a_fDeltaX )
        {
            float fActualDeltaX = -a_fDeltaX;

            if ( fActualDeltaX == 0 )
                return;

            if ( m_rectanglef.Width + fActualDeltaX < m_fMinWidth )
                fActualDeltaX = m_fMinWidth - m_rectanglef.Width;

            if ( m_rectanglef.Width + fActualDeltaX > m_fMaxWidthResizeLeft )
                fActualDeltaX = m_fMaxWidthResizeLeft - m_rectanglef.Width;

            // The width can grow by at most the current X, so X stops at 0.
            if ( m_rectanglef.X + -fActualDeltaX < 0 )
                fActualDeltaX = m_rectanglef.X;

            m_rectanglef.Width += fActualDeltaX;
            m_rectanglef.X += -fActualDeltaX;
        }

        /// <summary>
        /// Only the width changes; location and pivot stay put, and the new width stays between the
        /// minimum and the right-edge maximum from CalcLimits.
        /// </summary>
        private void ResizeByRightEdge( float a_fDeltaX )
        {
            float fActualDeltaX = a_fDeltaX;

            if ( fActualDeltaX == 0 )
                return;

            if ( m_rectanglef.Width + fActualDeltaX < m_fMinWidth )
                fActualDeltaX = m_fMinWidth - m_rectanglef.Width;

            if ( m_rectanglef.Width + fActualDeltaX > m_fMaxWidthResizeRight )
                fActualDeltaX = m_fMaxWidthResizeRight - m_rectanglef.Width;

            m_rectanglef.Width += fActualDeltaX;
        }

        /// <summary>
        /// Mirrors the left edge on Y and height: an upward drag grows the height and moves Y up,
        /// clamped to the minimum height, the top-edge maximum and Y not below 0.
        /// </summary>
        private void ResizeByTopEdge( float a_fDeltaY )
        {
            float fActualDeltaY = -a_fDeltaY;

            if ( fActualDeltaY == 0 )
                return;

            if ( m_rectanglef.Height + fActualDeltaY < m_fMinHeight )
                fActualDeltaY = m_fMinHeight - m_rectanglef.Height;

            if ( m_rectanglef.Height + fActualDeltaY > m_fMaxHeightResizeTop )
                fActualDeltaY = m_fMaxHeightResizeTop - m_rectanglef.Height;

            if ( m_rectanglef.Y + -fActualDeltaY < 0 )
                fActualDeltaY = m_rectanglef.Y;

            m_rectanglef.Height += fActualDeltaY;
            m_rectanglef.Y += -fActualDeltaY;
        }

        /// <summary>
        /// Only the height changes, staying between the minimum height and the bottom-edge maximum.
        /// </summary>
        private void ResizeByBottomEdge( float a_fDeltaY )
        {
            float fActualDeltaY = a_fDeltaY;

            if ( fActualDeltaY == 0 )
                return;

            if ( m_rectanglef.Height + fActualDeltaY < m_fMinHeight )
                fActualDeltaY = m_fMinHeight - m_rectanglef.Height;

            if ( m_rectanglef.Height + fActualDeltaY > m_fMaxHeightResizeBottom )
                fActualDeltaY = m_fMaxHeightResizeBottom - m_rectanglef.Height;

            m_rectanglef.Height += fActualDeltaY;
        }

        /// <summary>
        /// Shifts the box by screen deltas, clamps its top-left into the range from CalcLimits,
        /// then moves the pivot along so the box keeps rotating about its own top-left. Example:
        /// with MaxX 300, X 290 and a delta of 25, X stops at 300.
        /// </summary>
        private void Move( float a_fDeltaX, float a_fDeltaY )
        {
            m_rectanglef.X += a_fDeltaX;
            m_rectanglef.Y += a_fDeltaY;

            if ( m_rectanglef.X < m_fMinX )
                m_rectanglef.X = m_fMinX;
            if ( m_rectanglef.X > m_fMaxX )
                m_rectanglef.X = m_fMaxX;

            if ( m_rectanglef.Y < m_fMinY )
                m_rectanglef.Y = m_fMinY;
            if ( m_rectanglef.Y > m_fMaxY )
                m_rectanglef.Y = m_fMaxY;

            m_pointfPivot = new PointF( m_rectanglef.X, m_rectanglef.Y );
        }

        /// <summary>
        /// Turns a mouse position into a box angle: the screen angle of the mouse around the pivot
        /// comes from the arctangent, with 180 added left of the pivot and 90 or 270 straight below
        /// or above it; the diagonal offset is then subtracted so the diagonal, and the rotate grip
        /// on it, follows the cursor. Example: a mouse 10 right and 10 below the pivot gives 45, so
        /// a square box (offset 45) gets angle 0.
        /// </summary>
        private void Rotate( int a_iMouseX, int a_iMouseY )
        {
            float fAngle;
            if ( a_iMouseX == m_pointfPivot.X )
            {
                if ( a_iMouseY > m_pointfPivot.Y )
                    fAngle = 90;
                else
                    fAngle = 270;
            }
            else
            {
                fAngle = (float)( 180.0 * Math.Atan( (float)( a_iMouseY - m_pointfPivot.Y ) / (float)( a_iMouseX - m_pointfPivot.X ) ) / Math.PI );
                if ( a_iMouseX - m_pointfPivot.X < 0 )
                    fAngle += 180;
            }

            float fAngleBoxRelative = fAngle - m_fRotateAngleOffset;
            RotateTo( fAngleBoxRelative );
        }

        /// <summary>
        /// Recomputes the move and resize bounds in scaled parent coordinates from the current
        /// corner points and the parent size, so Parent must be set; runs after every path rebuild,
        /// on parent resize and when Parent is assigned.
        /// </summary>
        private void CalcLimits()
        {
            // When the bottom-left corner lies left of the top-left (box turned clockwise), the
            // top-left must stay that far from x = 0; likewise MinY keeps a top-right corner that
            // lies above the top-left at or below y = 0. Negative spans need no margin and become
            // 0.
            m_fMinX = m_pointfGripTopLeft.X - m_pointfGripBottomLeft.X;
            if ( m_fMinX < 0 )
                m_fMinX = 0;

            m_fMinY = m_pointfGripTopLeft.Y - m_pointfGripTopRight.Y;
            if ( m_fMinY < 0 )
                m_fMinY = 0;

            // The top-left may go right only as far as leaves room for the wider of its horizontal
            // spans to the top-right and bottom-right corners; MaxY does the same with the
            // vertical spans. Example: an unrotated 100 × 60 box in a 400 × 300 parent gives MaxX
            // 300 and MaxY 240.
            m_fMaxX = Math.Min( Parent.Width - ( m_pointfGripTopRight.X - m_pointfGripTopLeft.X ), Parent.Width - ( m_pointfGripBottomRight.X - m_pointfGripTopLeft.X ) );
            m_fMaxY = Math.Min( Parent.Height - ( m_pointfGripBottomLeft.Y - m_pointfGripTopLeft.Y ), Parent.Height - ( m_pointfGripBottomRight.Y - m_pointfGripTopLeft.Y ) );

            if ( m_fAngle == 0 )
            {
                // Unrotated, each dragged edge may travel to the parent border while the opposite
                // edge stays. Example: a 100 × 60 box at (50, 40) in a 400 × 300 parent allows
                // left 150, top 100, right 350 and bottom 260.
                m_fMaxWidthResizeLeft = m_pointfGripRight.X;
                m_fMaxHeightResizeTop = m_pointfGripBottom.Y;
                m_fMaxWidthResizeRight = Parent.Width - m_pointfGripLeft.X;
                m_fMaxHeightResizeBottom = Parent.Height - m_pointfGripTop.Y;
            }
            else
            {
                // Rotated, each limit is the smaller of two distances from a corner to a parent
                // border, each divided by |cos| or |sin| of the angle to turn it into a length
                // along the tilted side.
                double dAngle = m_fAngle * Math.PI / 180.0;
                double dAngleCos = Math.Abs( Math.Cos( dAngle ) );
                double dAngleSin = Math.Abs( Math.Sin( dAngle ) );

                // Counterclockwise (negative) and clockwise angles tilt different corners toward
                // the borders, so the branches pair different corners with different borders.
                if ( m_fAngle < 0 )
                {
                    // Calc Max Height Resize Top
                    m_fMaxHeightResizeTop = (float)( m_pointfGripBottomRight.Y / dAngleCos );
                    m_fMaxHeightResizeTop = (float)Math.Min( m_fMaxHeightResizeTop, ( m_pointfGripBottomLeft.X ) / dAngleSin );

                    // Calc Max Height Resize Bottom
                    m_fMaxHeightResizeBottom = (float)( ( Parent.Width - m_pointfGripTopRight.X ) / dAngleSin );
                    m_fMaxHeightResizeBottom = (float)Math.Min( m_fMaxHeightResizeBottom, ( Parent.Height - m_pointfGripTopLeft.Y ) / dAngleCos );

                    // Calc Max Width Resize Right
                    m_fMaxWidthResizeRight = (float)( m_pointfGripTopLeft.Y / dAngleSin );
                    m_fMaxWidthResizeRight = (float)Math.Min( m_fMaxWidthResizeRight, ( Parent.Width - m_pointfGripBottomLeft.X ) / dAngleCos );

                    // Calc Max Width Resize Left
                    m_fMaxWidthResizeLeft = (float)( m_pointfGripTopRight.X / dAngleCos );
                    m_fMaxWidthResizeLeft = (float)Math.Min( m_fMaxWidthResizeLeft, ( Parent.Height - m_pointfGripBottomRight.Y ) / dAngleSin );
                }
                else
                {
                    m_fMaxHeightResizeTop = (float)( ( Parent.Width - m_pointfGripBottomRight.X ) / dAngleSin );
                    m_fMaxHeightResizeTop = (float)Math.Min( m_fMaxHeightResizeTop, ( m_pointfGripBottomLeft.Y ) / dAngleCos );

                    // Calc Max Height Resize Bottom
                    m_fMaxHeightResizeBottom = (float)( ( Parent.Height - m_pointfGripTopRight.Y ) / dAngleCos );
                    m_fMaxHeightResizeBottom = (float)Math.Min( m_fMaxHeightResizeBottom, ( m_pointfGripTopLeft.X ) / dAngleSin );

                    // Calc Max Width Resize Right
                    m_fMaxWidthResizeRight = (float)( ( Parent.Width - m_pointfGripTopLeft.X ) / dAngleCos );
                    m_fMaxWidthResizeRight = (float)Math.Min( m_fMaxWidthResizeRight, ( Parent.Height - m_pointfGripBottomLeft.Y ) / dAngleSin );

                    // Calc Max Width Resize Left
                    m_fMaxWidthResizeLeft = (float)( ( m_pointfGripTopRight.Y ) / dAngleSin );
                    m_fMaxWidthResizeLeft = (float)Math.Min( m_fMaxWidthResizeLeft, ( m_pointfGripBottomRight.X ) / dAngleCos );
                }
            }
        }

        /// <summary>
        /// Maps degrees to quadrants 0 to 3 after adding 360 once to negative values. Example: -30
        /// becomes 330, quadrant 3; values at or beyond a full turn in either direction fall
        /// through and return 0.
        /// </summary>
        private int QuadrantFromAngle( float a_fAngle )
        {
            int iQuadrant = 0;
            float fMyAngle = a_fAngle;
            if ( fMyAngle < 0 )
                fMyAngle += 360;

            if ( 0 <= fMyAngle && fMyAngle < 90 )
                iQuadrant = 0;
            else if ( 90 <= fMyAngle && fMyAngle < 180 )
                iQuadrant = 1;
            else if ( 180 <= fMyAngle && fMyAngle < 270 )
                iQuadrant = 2;
            else if ( 270 <= fMyAngle && fMyAngle < 360 )
                iQuadrant = 3;

            return iQuadrant;
        }

        /// <summary>
        /// Returns a new path, owned by the caller, holding the rectangle rotated about the current
        /// pivot; its corners keep the order top-left, top-right, bottom-right, bottom-left of the
        /// unrotated rectangle, which UpdateFromPath walks in sequence.
        /// </summary>
        private GraphicsPath GetRotatedPath( RectangleF a_rectanglef, float a_fAngle )
        {
            GraphicsPath graphicspath;
            using ( Matrix matrix = new Matrix() )
            using ( GraphicsPath graphicspathRect = new GraphicsPath() )
            {
                graphicspathRect.AddRectangle( a_rectanglef );
                matrix.RotateAt( a_fAngle, m_pointfPivot );
                graphicspathRect.Transform( matrix );
                // When the rectangle starts at the pivot, its first corner is set to the pivot
                // itself rather than the transformed value, so the top-left carries no rounding
                // from the rotation.
                if ( a_rectanglef.Location == m_pointfPivot )
                {
                    PointF[] apointfPathPoints = new PointF[4];
                    apointfPathPoints[0] = m_pointfPivot;
                    apointfPathPoints[1] = graphicspathRect.PathPoints[1];
                    apointfPathPoints[2] = graphicspathRect.PathPoints[2];
                    apointfPathPoints[3] = graphicspathRect.PathPoints[3];
                    graphicspath = new GraphicsPath( apointfPathPoints, graphicspathRect.PathTypes );
                }
                else
                {
                    graphicspath = new GraphicsPath( graphicspathRect.PathPoints, graphicspathRect.PathTypes );
                }
            }
            return graphicspath;
        }

        /// <summary>
        /// Scales the unscaled integer rectangle into m_rectanglef, puts the pivot at its top-left
        /// and runs the path update; does nothing while the rectangle equals Rectangle.Empty.
        /// Example: (10, 20, 100, 50) at Scale 1.5 becomes (15, 30, 150, 75).
        /// </summary>
        private void UpdateFromSelectionBase()
        {
            if ( m_rectangle == Rectangle.Empty )
                return;

            // While set, UpdateFromPath writes m_rectangle back only when the angle changed, so
            // integer values supplied by the caller survive unchanged.
            m_blUpdatingFromSelectionBase = true;

            // actually scale
            m_rectanglef = new RectangleF( (float)( m_rectangle.X * m_dScale ), (float)( m_rectangle.Y * m_dScale ),
                                           (float)( m_rectangle.Width * m_dScale ), (float)( m_rectangle.Height * m_dScale ) );

            m_pointfPivot = m_rectanglef.Location;

            UpdateFromSelectionUser();

            m_blUpdatingFromSelectionBase = false;
        }

        /// <summary>
        /// Rebuilds the path from m_rectanglef and m_fAngle after invalidating the old outline's
        /// area. During a rotate drag it only invalidates and notifies; otherwise UpdateFromPath
        /// derives grips, limits and the integer rectangle.
        /// </summary>
        private void UpdateFromSelectionUser()
        {
            m_blUpdatingFromSelectionUser = true;

            if ( m_graphicspath != null )
            {
                // Bounds is read before disposal because it measures the current path.
                Rectangle rectangle = Bounds;
                m_graphicspath.Dispose();
                m_graphicspath = null;
                if ( Parent != null )
                    Parent.Invalidate( rectangle );
            }

            m_graphicspath = GetRotatedPath( m_rectanglef, m_fAngle );

            if ( ( m_blUserChangingBox == true ) && ( m_changemode == ChangeMode.Rotate ) )
            {
                Invalidate();
                NotifyChanged();
            }
            else
                UpdateFromPath();

            m_blUpdatingFromSelectionUser = false;
        }

        /// <summary>
        /// Picks as top-left the corner whose edge to the next corner runs rightward within 45
        /// degrees of horizontal, takes the following corners in path order, and from them sets the
        /// edge midpoints, pivot, angle, rotate grip, grip squares, limits and m_rectangle,
        /// repainting and notifying at the end. Returns without notifying when the path is empty or
        /// no corner qualifies.
        /// </summary>
        private void UpdateFromPath()
        {
            bool blAngleChanged = false;

            if ( m_graphicspath.PointCount == 0 )
                return;

            PointF[] pointfaPathPoints = m_graphicspath.PathPoints;

            // Choosing the top-left this way keeps the angle between -45 and 45 and swaps width
            // and height once the box turns past 45. Example: a 100 × 50 box at 90 degrees about
            // (200, 100) has corners (200, 100), (200, 200), (150, 200), (150, 100); only the last
            // edge qualifies, giving top-left (150, 100), width 50, height 100 and an angle of
            // about 0.
            int iTopLeft = -1;
            for ( int i = 0; i < 4; i++ )
                if ( pointfaPathPoints[i].X < pointfaPathPoints[( i + 1 ) % 4].X )
                {
                    double dAngle = ( 180.0 * Math.Atan(
                        ( pointfaPathPoints[( i + 1 ) % 4].Y - pointfaPathPoints[i].Y ) /
                        ( pointfaPathPoints[( i + 1 ) % 4].X - pointfaPathPoints[i].X ) ) / Math.PI );

                    // Near 45 degrees two adjacent edges can both qualify; the first in path order
                    // wins.
                    if ( ( -45.0 <= dAngle ) && ( dAngle <= 45.0 ) )
                    {
                        iTopLeft = i;
                        break;
                    }
                }

            if ( iTopLeft == -1 )
            {
                Log.WriteMessage( "Unable to locate TopLeft corner" );
                return;
            }

            m_pointfGripTopLeft = pointfaPathPoints[iTopLeft];
            m_pointfGripTopRight = pointfaPathPoints[++iTopLeft % 4];
            m_pointfGripBottomRight = pointfaPathPoints[++iTopLeft % 4];
            m_pointfGripBottomLeft = pointfaPathPoints[++iTopLeft % 4];

            m_pointfGripTop = new PointF( m_pointfGripTopLeft.X + ( m_pointfGripTopRight.X - m_pointfGripTopLeft.X ) / 2,
                        m_pointfGripTopLeft.Y + ( m_pointfGripTopRight.Y - m_pointfGripTopLeft.Y ) / 2 );

            m_pointfGripRight = new PointF( m_pointfGripBottomRight.X + ( m_pointfGripTopRight.X - m_pointfGripBottomRight.X ) / 2,
                        m_pointfGripBottomRight.Y + ( m_pointfGripTopRight.Y - m_pointfGripBottomRight.Y ) / 2 );

            m_pointfGripBottom = new PointF( m_pointfGripBottomLeft.X + ( m_pointfGripBottomRight.X - m_pointfGripBottomLeft.X ) / 2,
                        m_pointfGripBottomLeft.Y + ( m_pointfGripBottomRight.Y - m_pointfGripBottomLeft.Y ) / 2 );

            m_pointfGripLeft = new PointF( m_pointfGripBottomLeft.X + ( m_pointfGripTopLeft.X - m_pointfGripBottomLeft.X ) / 2,
                        m_pointfGripBottomLeft.Y + ( m_pointfGripTopLeft.Y - m_pointfGripBottomLeft.Y ) / 2 );

            // Calculate Angle and m_pointfPivot
            m_pointfPivot = m_pointfGripTopLeft;

            double dAngleNew = ( 180.0 * Math.Atan( ( m_pointfGripTopRight.Y - m_pointfPivot.Y ) / ( m_pointfGripTopRight.X - m_pointfPivot.X ) ) / Math.PI );

            // When the angle differs, or the update did not come from UpdateFromSelectionUser
            // (mouse up, EndRotate), size and location are re-derived from the corners; otherwise
            // m_rectanglef keeps its edited values.
            if ( m_fAngle != (float)dAngleNew || !m_blUpdatingFromSelectionUser )
            {
                m_fAngle = (float)dAngleNew;
                blAngleChanged = true;

                m_rectanglef.Width = (float)Math.Sqrt( Math.Pow( m_pointfGripTopRight.X - m_pointfGripTopLeft.X, 2 ) + Math.Pow( m_pointfGripTopRight.Y - m_pointfGripTopLeft.Y, 2 ) );
                m_rectanglef.Height = (float)Math.Sqrt( Math.Pow( m_pointfGripBottomLeft.X - m_pointfGripTopLeft.X, 2 ) + Math.Pow( m_pointfGripBottomLeft.Y - m_pointfGripTopLeft.Y, 2 ) );
                m_rectanglef.Location = m_pointfGripTopLeft;
            }

            // Example: a 100 × 50 box gives about 26.57 degrees.
            m_fRotateAngleOffset = (float)( 180.0 * Math.Atan( m_rectanglef.Height / m_rectanglef.Width ) / Math.PI );

            dAngleNew = (double)( m_fAngle + m_fRotateAngleOffset ) * Math.PI / 180.0;
            // The rotate grip lies on the top-left to bottom-right diagonal, twice the grip size
            // beyond the corner. Example: a 100 × 100 box at angle 0 with grip 8 puts it 141.4 +
            // 16 = 157.4 from the pivot, at 45 degrees.
            double dHypotenuse = Math.Sqrt( Math.Pow( m_pointfGripBottomRight.X - m_pointfPivot.X, 2 ) + Math.Pow( m_pointfGripBottomRight.Y - m_pointfPivot.Y, 2 ) );
            dHypotenuse += 2 * m_iGripSize;

            m_pointfGripRotate = new PointF( m_pointfPivot.X + (float)( dHypotenuse * Math.Cos( dAngleNew ) ),
                                             m_pointfPivot.Y + (float)( dHypotenuse * Math.Sin( dAngleNew ) ) );

            CreateGripRects();
            Refresh();
            // CalcLimits comes after the grips because it reads the new corner points.
            CalcLimits();

            if ( !m_blUpdatingFromSelectionBase || blAngleChanged )
            {
                // Divides by Scale, floors the location and ceils the size, then raises X and Y to
                // the scaled-back minimums when they fall below them.
                m_rectangle = GetBoundingRectangle( new RectangleF( (float)( m_rectanglef.X / m_dScale ), (float)( m_rectanglef.Y / m_dScale ),
                                                              (float)( m_rectanglef.Width / m_dScale ), (float)( m_rectanglef.Height / m_dScale ) ) );

                if ( m_rectangle.X < m_fMinX / m_dScale )
                    m_rectangle.X = (int)Math.Ceiling( m_fMinX / m_dScale );
                if ( m_rectangle.Y < m_fMinY / m_dScale )
                    m_rectangle.Y = (int)Math.Ceiling( m_fMinY / m_dScale );
            }

            NotifyChanged();
        }

        /// <summary>
        /// Notify anyone who cares that the selection has been changed
        /// </summary>
        private void NotifyChanged()
        {
            // Rotations are reported as All; nothing is raised while m_blNotifyChanged is cleared.
            if ( m_blNotifyChanged )
                OnSelectionChanged( new SelectionChangedEventArgs( m_strID, m_rectangle, m_fAngle,
                                                ( m_changemode == ChangeMode.Rotate ) ? ChangeMode.All : m_changemode ) );
        }

        /// <summary>
        /// Integer division centers the square exactly only for even sizes: a grip of 9 starts 4
        /// pixels left of and above the point.
        /// </summary>
        private RectangleF GripRectFromGripPoint( PointF a_pointf )
        {
            return new RectangleF(
                a_pointf.X - m_iGripSize / 2,
                a_pointf.Y - m_iGripSize / 2,
                m_iGripSize,
                m_iGripSize );
        }

        // Pass in RectangleF and get a Rectangle back
        private Rectangle GetBoundingRectangle( RectangleF a_rectanglef )
        {
            // Floors the location and ceils the size separately. Example: X 10.5 and width 10.2
            // give X 10 and width 11.
            return new Rectangle()
            {
                X = (int)Math.Floor( a_rectanglef.X ),
                Y = (int)Math.Floor( a_rectanglef.Y ),
                Height = (int)Math.Ceiling( a_rectanglef.Height ),
                Width = (int)Math.Ceiling( a_rectanglef.Width ),
            };
        }

        //
        // Instance attributes
        //
        [Browsable( false )]
        public Rectangle FrameBounds
        {
            // Pixel box of the rotated outline alone, without grips or rotate handle; it reads the
            // path, so one must exist.
            get
            {
                return GetBoundingRectangle( m_graphicspath.GetBounds() );
            }
        }

        /// <summary>
        /// Repaint area: the outline box padded by half a grip plus one pixel on every side,
        /// stretched until the rotate grip center is inside, then widened by another half grip plus
        /// one pixel (to the left if the left side grew, otherwise to the right) and lengthened
        /// downward if the bottom grew. Example: grip 8 pads 5 pixels per side.
        /// </summary>
        [Browsable( false )]
        public Rectangle Bounds
        {
            get
            {
                Boolean blRefreshHeight = false;
                Boolean blRefreshWidth = false;
                Rectangle rectangle = FrameBounds;
                rectangle.X -= m_iGripSize / 2 + 1;
                rectangle.Y -= m_iGripSize / 2 + 1;
                rectangle.Width += m_iGripSize + 2;
                rectangle.Height += m_iGripSize + 2;

                while ( rectangle.X > m_pointfGripRotate.X )
                {
                    blRefreshWidth = true;
                    rectangle.X -= 1;
                    rectangle.Width += 1;
                }
                while ( rectangle.Right < m_pointfGripRotate.X )
                {
                    blRefreshWidth = false;
                    rectangle.Width += 1;
                }
                while ( rectangle.Bottom < m_pointfGripRotate.Y )
                {
                    blRefreshHeight = true;
                    rectangle.Height += 1;
                }

                if ( blRefreshHeight )
                    rectangle.Height += m_iGripSize / 2 + 1;

                if ( blRefreshWidth )
                {
                    rectangle.X -= m_iGripSize / 2 + 1;
                    rectangle.Width += m_iGripSize / 2 + 1;
                }
                else
                    rectangle.Width += m_iGripSize / 2 + 1;

                return rectangle;
            }
        }

        /// <summary>
        /// True while a mouse drag or a BeginRotate/EndRotate sequence is in progress.
        /// </summary>
        [Browsable( false )]
        public bool IsUserChanging
        {
            get { return m_blUserChangingBox; }
        }

        /// <summary>
        /// Assigning moves the SizeChanged subscription from the old parent to the new one and
        /// recomputes limits from the new size.
        /// </summary>
        [Browsable( false )]
        public Control Parent
        {
            get { return m_controlParent; }
            set
            {
                if ( m_controlParent != null )
                    m_controlParent.SizeChanged -= Parent_SizeChanged;
                m_controlParent = value;
                if ( m_controlParent != null )
                    m_controlParent.SizeChanged += Parent_SizeChanged;

                CalcLimits();
            }
        }

        /// <summary>
        /// Cursor chosen by the last HitTest for callers to apply; null before any hit test.
        /// </summary>
        [Browsable( false )]
        public Cursor Cursor
        {
            get { return m_cursor; }
        }

        /// <summary>
        /// Builds the path the box would have with width and height swapped at the current angle
        /// and pivot, and reports whether its pixel bounds fit the parent client area; Rotate()
        /// uses it as its guard.
        /// </summary>
        [Browsable( false )]
        public bool IsFlipable
        {
            get
            {
                // Create rect for Flipped target
                RectangleF rectanglefFlipped = new RectangleF( m_rectanglef.Location,
                    new SizeF( m_rectanglef.Height, m_rectanglef.Width ) );

                // Create path for that target
                GraphicsPath graphicspathFlipped = GetRotatedPath( rectanglefFlipped, m_fAngle );

                // Flipping should leave the box inside the parent's bounds
                Boolean bl = Parent.ClientRectangle.Contains( GetBoundingRectangle(
                            graphicspathFlipped.GetBounds() ) );
                return bl;
            }
        }

        /// <summary>
        /// When off, HitTest ignores the rotate grip and OnPaint leaves out the grip and its line;
        /// a change triggers a repaint.
        /// </summary>
        public Boolean AllowRotate
        {
            get { return m_blAllowRotate; }
            set
            {
                if ( m_blAllowRotate != value )
                {
                    m_blAllowRotate = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Assigning a different rectangle runs the full update, reported as All; an equal value is
        /// ignored.
        /// </summary>
        [Browsable( false )]
        public Rectangle Rectangle
        {
            get { return m_rectangle; }
            set
            {
                if ( m_rectangle == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.All;
                m_rectangle = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        /// <summary>
        /// Width, Height, X and Y each change one field of the unscaled rectangle and report the
        /// change as Right, Bottom or Move respectively; equal values are ignored.
        /// </summary>
        [Browsable( false )]
        public Int32 Width
        {
            get { return m_rectangle.Width; }
            set
            {
                if ( m_rectangle.Width == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.Right;
                m_rectangle.Width = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        [Browsable( false )]
        public Int32 Height
        {
            get { return m_rectangle.Height; }
            set
            {
                if ( m_rectangle.Height == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.Bottom;
                m_rectangle.Height = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        [Browsable( false )]
        public Int32 X
        {
            get { return m_rectangle.X; }
            set
            {
                if ( m_rectangle.X == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.Move;
                m_rectangle.X = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        [Browsable( false )]
        public Int32 Y
        {
            get { return m_rectangle.Y; }
            set
            {
                if ( m_rectangle.Y == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.Move;
                m_rectangle.Y = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        /// <summary>
        /// Goes through the base update with mode Rotate, so outside a drag the frame is fully
        /// rebuilt and the event reports All.
        /// </summary>
        [Browsable( false )]
        public float Angle
        {
            get { return m_fAngle; }
            set
            {
                if ( m_fAngle == value )
                    return;
                ChangeMode changemodeSaved = m_changemode;
                m_changemode = ChangeMode.Rotate;
                m_fAngle = value;
                UpdateFromSelectionBase();
                m_changemode = changemodeSaved;
            }
        }

        /// <summary>
        /// Passed in each SelectionChanged event so listeners can tell frames apart.
        /// </summary>
        [Browsable( false )]
        public String ID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }

        /// <summary>
        /// Stored multiplied by the current Scale, and rescaled when Scale changes. Example: 20 at
        /// Scale 1 becomes 40 after Scale is set to 2.
        /// </summary>
        [Browsable( false )]
        public int MinWidth
        {
            set { m_fMinWidth = (float)( value * m_dScale ); }
        }

        [Browsable( false )]
        public int MinHeight
        {
            set { m_fMinHeight = (float)( value * m_dScale ); }
        }

        /// <summary>
        /// Rebuilds the grip squares around the current centers; the rotate grip's distance, which
        /// also depends on this size, is recomputed on the next path rebuild.
        /// </summary>
        [Category( "Appearence" )]
        [Description( "The size of the grip handles" )]
        public int GripSize
        {
            get { return m_iGripSize; }
            set
            {
                if ( m_iGripSize != value )
                {
                    m_iGripSize = value;
                    CreateGripRects();
                    Invalidate();
                }
            }
        }

        [Category( "Appearence" )]
        [Description( "Whether or not to draw the frame around the grips" )]
        public bool DrawFrameAroundGrips
        {
            get { return ( m_blDrawFrameAroundGrips ); }
            set
            {
                if ( m_blDrawFrameAroundGrips != value )
                {
                    m_blDrawFrameAroundGrips = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Each color setter repaints only when the value actually changes.
        /// </summary>
        [Category( "Appearence" )]
        [Description( "The color for the grips that size the box" )]
        public Color GripSizeColor
        {
            get { return m_colorGripSize; }
            set
            {
                if ( m_colorGripSize != value )
                {
                    m_colorGripSize = value;
                    Invalidate();
                }
            }
        }

        [Category( "Appearence" )]
        [Description( "The color for the grip that rotates the box" )]
        public Color GripRotateColor
        {
            get { return m_colorGripRotate; }
            set
            {
                if ( m_colorGripRotate != value )
                {
                    m_colorGripRotate = value;
                    Invalidate();
                }
            }
        }

        [Category( "Appearence" )]
        [Description( "The color to highlight the rotate grip (between the grip center and the frame outline)" )]
        public Color GripRotateOutlineColor
        {
            get { return m_colorGripRotateOutline; }
            set
            {
                if ( m_colorGripRotateOutline != value )
                {
                    m_colorGripRotateOutline = value;
                    Invalidate();
                }
            }
        }

        [Category( "Appearence" )]
        [Description( "The color to highlight the size grips (between the grip center and the frame outline)" )]
        public Color GripSizeOutlineColor
        {
            get { return m_colorGripSizeOutline; }
            set
            {
                if ( m_colorGripSizeOutline != value )
                {
                    m_colorGripSizeOutline = value;
                    Invalidate();
                }
            }
        }

        [Category( "Appearence" )]
        [Description( "The color for the border" )]
        public Color BorderColor
        {
            get { return m_colorBorder; }
            set
            {
                if ( m_colorBorder != value )
                {
                    m_colorBorder = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Rescales the minimum sizes by the ratio of the new scale to the old one, then rebuilds
        /// from the unscaled rectangle with notification off, since only the on-screen size
        /// changes.
        /// </summary>
        [Browsable( false )]
        public double Scale
        {
            get
            {
                return m_dScale;
            }
            set
            {
                if ( m_dScale != value )
                {
                    m_fMinHeight = (float)( m_fMinHeight * ( value / m_dScale ) );
                    m_fMinWidth = (float)( m_fMinWidth * ( value / m_dScale ) );
                    m_dScale = value;
                    m_blNotifyChanged = false;
                    UpdateFromSelectionBase();
                    m_blNotifyChanged = true;
                }
            }
        }
    }
}
