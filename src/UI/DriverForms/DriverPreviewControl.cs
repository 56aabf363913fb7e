using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// Shows the preview image on the scanner's physical page at a zoom level, with rulers, and
    /// holds the crop frames (SelectionFrame) the user moves, resizes and rotates on it.
    /// </summary>
    /// <remarks>
    /// The page is a child control exactly the size of the physical area at the current zoom,
    /// so the frames, whose limits are their parent's bounds, stay on the page. Frame rectangles
    /// are in screen pixels at zoom 1 (the frames' Scale is the zoom level); the driver's
    /// geometry is in 1/1200 inch and is converted with the screen's DPI. The preview image is
    /// drawn at Resolution dots per inch from the page's top-left corner.
    /// </remarks>
    public class DriverPreviewControl : UserControl
    {
        private const int RULER_SIZE = 20;
        private const double ZOOM_STEP = 2.0;
        private const double ZOOM_MIN = 0.125;
        private const double ZOOM_MAX = 8.0;

        private Panel m_panelView;
        private PictureBox m_pictureboxPage;
        private ArrayList m_arraylistFrames = new ArrayList();
        private SelectionFrame m_selectionframeCurrent = null;
        private string m_strCurrentSelection = null;

        /// <summary>
        /// The frame the user is dragging, and its rectangle and angle when the drag began.
        /// </summary>
        private SelectionFrame m_selectionframeDragging = null;
        private Rectangle m_rectangleDragStart;
        private float m_fAngleDragStart;

        private float m_fDpiX = 0;
        private float m_fDpiY = 0;

        private Image m_image = null;
        private double m_dZoomLevel = 1.0;
        private double m_dPhysicalWidth = 10200;
        private double m_dPhysicalHeight = 17700;
        private int m_iResolution = 200;
        private Units.Unit m_unit = Units.Unit.Inches;
        private bool m_blOutlinePhysicalArea = true;
        private bool m_blShowSelections = true;
        private bool m_blAllowUserInput = true;
        private bool m_blAllowUserRotate = true;
        private bool m_blUpdatingFromDriver = false;
        private int m_iSelectionGripSize = SelectionFrame.DEFAULT_GRIP_SIZE;
        private int m_iSelectionMinWidth = 0;
        private int m_iSelectionMinHeight = 0;

        private Color m_colorActiveSelectionBorder = SelectionFrame.DEFAULT_COLOR_BORDER;
        private Color m_colorActiveSelectionGripRotate = SelectionFrame.DEFAULT_COLOR_GRIPROTATE;
        private Color m_colorActiveSelectionGripRotateOutline = SelectionFrame.DEFAULT_COLOR_GRIPROTATEOUTLINE;
        private Color m_colorActiveSelectionGripSize = SelectionFrame.DEFAULT_COLOR_GRIPSIZE;
        private Color m_colorActiveSelectionGripSizeOutline = SelectionFrame.DEFAULT_COLOR_GRIPSIZEOUTLINE;
        private Color m_colorInactiveSelectionBorder = SystemColors.GrayText;
        private Color m_colorInactiveSelectionGripRotate = SystemColors.GrayText;
        private Color m_colorInactiveSelectionGripRotateOutline = SystemColors.GrayText;
        private Color m_colorInactiveSelectionGripSize = SystemColors.GrayText;
        private Color m_colorInactiveSelectionGripSizeOutline = SystemColors.GrayText;
        private Color m_colorRulerBack = Color.White;
        private Color m_colorRulerBackDisabled = SystemColors.Control;
        private Color m_colorRulerText = Color.Black;
        private Color m_colorRulerTextDisabled = SystemColors.GrayText;
        private Font m_fontRuler = null;

        #region Events

        /// <summary>
        /// Forwards every frame's SelectionChanged (moves, resizes, rotations, programmatic or
        /// by the user; the frame's IsUserChanging tells which).
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Raised, unless UpdatingFromDriver, when the user has finished changing the current
        /// frame: imageoffsetx, imageoffsety, imagewidth, imageheight (1/1200 inch) and
        /// imageskewangle (degrees x 10000) for what changed; "window" with the frame's id when
        /// the user picks another frame.
        /// </summary>
        public event SettingChangedEventHandler SettingChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DriverPreviewControl()
        {
            DoubleBuffered = true;

            m_pictureboxPage = new PictureBox();
            m_pictureboxPage.BackColor = Color.White;
            m_pictureboxPage.Location = new Point(0, 0);
            m_pictureboxPage.Paint += Page_Paint;
            m_pictureboxPage.MouseDown += Page_MouseDown;
            m_pictureboxPage.MouseMove += Page_MouseMove;
            m_pictureboxPage.MouseUp += Page_MouseUp;
            m_pictureboxPage.LocationChanged += Page_LocationChanged;

            m_panelView = new Panel();
            m_panelView.AutoScroll = true;
            m_panelView.BackColor = SystemColors.ControlDark;
            m_panelView.Location = new Point(RULER_SIZE, RULER_SIZE);
            m_panelView.Controls.Add(m_pictureboxPage);
            m_panelView.Scroll += Panel_Scroll;
            Controls.Add(m_panelView);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The preview image (at Resolution dpi), or null.
        /// </summary>
        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                m_pictureboxPage.Invalidate();
            }
        }

        /// <summary>
        /// The zoom level; 1 shows the page at its real size on the screen. Values of zero or
        /// less are ignored (a caller's zoom that was never set).
        /// </summary>
        public double ZoomLevel
        {
            get { return m_dZoomLevel; }
            set
            {
                if (value <= 0)
                    return;
                m_dZoomLevel = value;
                UpdatePageSize();
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                    selectionframe.Scale = m_dZoomLevel;
                m_pictureboxPage.Invalidate();
                Invalidate();
            }
        }

        /// <summary>
        /// True when ZoomIn can zoom further.
        /// </summary>
        public bool CanZoomIn
        {
            get { return m_dZoomLevel * ZOOM_STEP <= ZOOM_MAX; }
        }

        /// <summary>
        /// True when ZoomOut can zoom further.
        /// </summary>
        public bool CanZoomOut
        {
            get { return m_dZoomLevel / ZOOM_STEP >= ZOOM_MIN; }
        }

        /// <summary>
        /// Width of the physical scan area in 1/1200 inch.
        /// </summary>
        public double PhysicalWidth
        {
            get { return m_dPhysicalWidth; }
            set
            {
                m_dPhysicalWidth = value;
                UpdatePageSize();
            }
        }

        /// <summary>
        /// Height of the physical scan area in 1/1200 inch.
        /// </summary>
        public double PhysicalHeight
        {
            get { return m_dPhysicalHeight; }
            set
            {
                m_dPhysicalHeight = value;
                UpdatePageSize();
            }
        }

        /// <summary>
        /// Resolution of the preview image in dots per inch (also the pixel unit of the rulers).
        /// </summary>
        public int Resolution
        {
            get { return m_iResolution; }
            set
            {
                m_iResolution = value;
                m_pictureboxPage.Invalidate();
                Invalidate();
            }
        }

        /// <summary>
        /// The unit of the rulers.
        /// </summary>
        public Units.Unit Unit
        {
            get { return m_unit; }
            set
            {
                m_unit = value;
                Invalidate();
            }
        }

        /// <summary>
        /// True to outline the physical area (used while there is no image).
        /// </summary>
        public bool OutlinePhysicalArea
        {
            get { return m_blOutlinePhysicalArea; }
            set
            {
                m_blOutlinePhysicalArea = value;
                m_pictureboxPage.Invalidate();
            }
        }

        /// <summary>
        /// True to show the frames.
        /// </summary>
        public bool ShowSelections
        {
            get { return m_blShowSelections; }
            set
            {
                m_blShowSelections = value;
                m_pictureboxPage.Invalidate();
            }
        }

        /// <summary>
        /// True when the user may pick and change frames with the mouse.
        /// </summary>
        public bool AllowUserInput
        {
            get { return m_blAllowUserInput; }
            set { m_blAllowUserInput = value; }
        }

        /// <summary>
        /// True when the frames have a rotate grip.
        /// </summary>
        public bool AllowUserRotate
        {
            get { return m_blAllowUserRotate; }
            set
            {
                m_blAllowUserRotate = value;
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                    selectionframe.AllowRotate = value;
            }
        }

        /// <summary>
        /// True while the form applies driver values, so frame changes raise no SettingChanged.
        /// </summary>
        public bool UpdatingFromDriver
        {
            get { return m_blUpdatingFromDriver; }
            set { m_blUpdatingFromDriver = value; }
        }

        /// <summary>
        /// The id of the current frame, or null; setting it selects that frame.
        /// </summary>
        public string CurrentSelection
        {
            get { return m_strCurrentSelection; }
            set { SetSelectFrame(value); }
        }

        /// <summary>
        /// The current frame, or null.
        /// </summary>
        public SelectionFrame CurrentSelectionFrame
        {
            get { return m_selectionframeCurrent; }
            set { SelectFrame(value); }
        }

        /// <summary>
        /// True when the current frame can swap its width and height and stay on the page.
        /// </summary>
        public bool CurrentSelectionCanFlip
        {
            get { return (m_selectionframeCurrent != null) && m_selectionframeCurrent.IsFlipable; }
        }

        /// <summary>
        /// The grip size of the frames in pixels.
        /// </summary>
        public int SelectionGripSize
        {
            get { return m_iSelectionGripSize; }
            set
            {
                m_iSelectionGripSize = value;
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                    selectionframe.GripSize = value;
            }
        }

        /// <summary>
        /// The smallest frame width the user can drag to, in 1/1200 inch.
        /// </summary>
        public int SelectionMinWidth
        {
            get { return m_iSelectionMinWidth; }
            set
            {
                m_iSelectionMinWidth = value;
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                    selectionframe.MinWidth = ToPixelsX(value);
            }
        }

        /// <summary>
        /// The smallest frame height the user can drag to, in 1/1200 inch.
        /// </summary>
        public int SelectionMinHeight
        {
            get { return m_iSelectionMinHeight; }
            set
            {
                m_iSelectionMinHeight = value;
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                    selectionframe.MinHeight = ToPixelsY(value);
            }
        }

        /// <summary>Border colour of the current frame</summary>
        public Color ActiveSelectionBorderColor { get { return m_colorActiveSelectionBorder; } set { m_colorActiveSelectionBorder = value; UpdateFrameColors(); } }
        /// <summary>Rotate grip colour of the current frame</summary>
        public Color ActiveSelectionGripRotateColor { get { return m_colorActiveSelectionGripRotate; } set { m_colorActiveSelectionGripRotate = value; UpdateFrameColors(); } }
        /// <summary>Rotate grip highlight colour of the current frame</summary>
        public Color ActiveSelectionGripRotateOutlineColor { get { return m_colorActiveSelectionGripRotateOutline; } set { m_colorActiveSelectionGripRotateOutline = value; UpdateFrameColors(); } }
        /// <summary>Size grip colour of the current frame</summary>
        public Color ActiveSelectionGripSizeColor { get { return m_colorActiveSelectionGripSize; } set { m_colorActiveSelectionGripSize = value; UpdateFrameColors(); } }
        /// <summary>Size grip highlight colour of the current frame</summary>
        public Color ActiveSelectionGripSizeOutlineColor { get { return m_colorActiveSelectionGripSizeOutline; } set { m_colorActiveSelectionGripSizeOutline = value; UpdateFrameColors(); } }
        /// <summary>Border colour of the other frames</summary>
        public Color InactiveSelectionBorderColor { get { return m_colorInactiveSelectionBorder; } set { m_colorInactiveSelectionBorder = value; UpdateFrameColors(); } }
        /// <summary>Rotate grip colour of the other frames</summary>
        public Color InactiveSelectionGripRotateColor { get { return m_colorInactiveSelectionGripRotate; } set { m_colorInactiveSelectionGripRotate = value; UpdateFrameColors(); } }
        /// <summary>Rotate grip highlight colour of the other frames</summary>
        public Color InactiveSelectionGripRotateOutlineColor { get { return m_colorInactiveSelectionGripRotateOutline; } set { m_colorInactiveSelectionGripRotateOutline = value; UpdateFrameColors(); } }
        /// <summary>Size grip colour of the other frames</summary>
        public Color InactiveSelectionGripSizeColor { get { return m_colorInactiveSelectionGripSize; } set { m_colorInactiveSelectionGripSize = value; UpdateFrameColors(); } }
        /// <summary>Size grip highlight colour of the other frames</summary>
        public Color InactiveSelectionGripSizeOutlineColor { get { return m_colorInactiveSelectionGripSizeOutline; } set { m_colorInactiveSelectionGripSizeOutline = value; UpdateFrameColors(); } }
        /// <summary>Background of the rulers</summary>
        public Color RulerBackColor { get { return m_colorRulerBack; } set { m_colorRulerBack = value; Invalidate(); } }
        /// <summary>Background of the rulers while the control is disabled</summary>
        public Color RulerBackColorDisabled { get { return m_colorRulerBackDisabled; } set { m_colorRulerBackDisabled = value; Invalidate(); } }
        /// <summary>Ticks and numbers of the rulers</summary>
        public Color RulerTextColor { get { return m_colorRulerText; } set { m_colorRulerText = value; Invalidate(); } }
        /// <summary>Ticks and numbers of the rulers while the control is disabled</summary>
        public Color RulerTextColorDisabled { get { return m_colorRulerTextDisabled; } set { m_colorRulerTextDisabled = value; Invalidate(); } }

        /// <summary>
        /// The font of the ruler numbers (the control's font while null).
        /// </summary>
        public Font RulerFont
        {
            get { return m_fontRuler; }
            set
            {
                m_fontRuler = value;
                Invalidate();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the frames with one per Window (id and geometry in 1/1200 inch, angle in
        /// degrees x 10000). The frame with the current id stays current, else the first one
        /// becomes current. A window with an empty rectangle gets no frame, since SelectionFrame
        /// builds no outline for it.
        /// </summary>
        /// <param name="a_arraylistWindows">an ArrayList of Window</param>
        public void Init(ArrayList a_arraylistWindows)
        {
            string strCurrentSelection = m_strCurrentSelection;
            ClearSelections();
            foreach (Window window in a_arraylistWindows)
            {
                Rectangle rectangle = new Rectangle(ToPixelsX(window.OffsetX), ToPixelsY(window.OffsetY), ToPixelsX(window.Width), ToPixelsY(window.Height));
                if (rectangle == Rectangle.Empty)
                    continue;

                SelectionFrame selectionframe = new SelectionFrame();
                selectionframe.ID = window.Id;
                selectionframe.GripSize = m_iSelectionGripSize;
                selectionframe.AllowRotate = m_blAllowUserRotate;
                SetFrameColors(selectionframe, false);
                selectionframe.Scale = m_dZoomLevel;
                selectionframe.Parent = m_pictureboxPage;
                selectionframe.Select(rectangle, (float)(window.SkewAngle / 10000.0));
                selectionframe.MinWidth = ToPixelsX(m_iSelectionMinWidth);
                selectionframe.MinHeight = ToPixelsY(m_iSelectionMinHeight);
                selectionframe.SelectionChanged += Frame_SelectionChanged;
                m_arraylistFrames.Add(selectionframe);
            }

            SelectionFrame selectionframeCurrent = FindFrame(strCurrentSelection);
            if ((selectionframeCurrent == null) && (m_arraylistFrames.Count > 0))
                selectionframeCurrent = (SelectionFrame)m_arraylistFrames[0];
            SelectFrame(selectionframeCurrent);
        }

        /// <summary>
        /// Makes the frame with this id current (null or an unknown id: none).
        /// </summary>
        /// <param name="a_strID">the frame id</param>
        public void SetSelectFrame(string a_strID)
        {
            SelectFrame(FindFrame(a_strID));
        }

        /// <summary>
        /// Removes every frame.
        /// </summary>
        public void ClearSelections()
        {
            foreach (SelectionFrame selectionframe in m_arraylistFrames)
            {
                selectionframe.SelectionChanged -= Frame_SelectionChanged;
                selectionframe.Dispose();
            }
            m_arraylistFrames.Clear();
            m_selectionframeCurrent = null;
            m_selectionframeDragging = null;
            m_strCurrentSelection = null;
            m_pictureboxPage.Invalidate();
        }

        /// <summary>
        /// Removes the image (it is not disposed; the caller owns it).
        /// </summary>
        public void ClearImage()
        {
            Image = null;
        }

        /// <summary>
        /// Doubles the zoom level, up to the largest.
        /// </summary>
        public void ZoomIn()
        {
            if (CanZoomIn)
                ZoomLevel = m_dZoomLevel * ZOOM_STEP;
        }

        /// <summary>
        /// Halves the zoom level, down to the smallest.
        /// </summary>
        public void ZoomOut()
        {
            if (CanZoomOut)
                ZoomLevel = m_dZoomLevel / ZOOM_STEP;
        }

        /// <summary>
        /// Sets the zoom level at which an area of this size fits the view.
        /// </summary>
        /// <param name="a_dWidth">width in 1/1200 inch</param>
        /// <param name="a_dHeight">height in 1/1200 inch</param>
        public void ZoomToFit(double a_dWidth, double a_dHeight)
        {
            double dZoomX = m_panelView.ClientSize.Width / Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, a_dWidth, DpiX);
            double dZoomY = m_panelView.ClientSize.Height / Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, a_dHeight, DpiY);
            ZoomLevel = Math.Min(dZoomX, dZoomY);
        }

        /// <summary>
        /// Swaps the current frame's width and height if it then stays on the page, and reports
        /// the new size.
        /// </summary>
        public void RotateSelection()
        {
            if (m_selectionframeCurrent == null)
                return;
            Rectangle rectangleBefore = m_selectionframeCurrent.Rectangle;
            m_selectionframeCurrent.Rotate();
            RaiseFrameChanges(m_selectionframeCurrent, rectangleBefore, m_selectionframeCurrent.Angle);
        }

        /// <summary>
        /// The smallest X offset of the current frame, in 1/1200 inch.
        /// </summary>
        public int GetMinXOffset()
        {
            return 0;
        }

        /// <summary>
        /// The largest X offset that keeps the current frame on the page, in 1/1200 inch.
        /// </summary>
        public int GetMaxXOffset()
        {
            return (int)m_dPhysicalWidth - ((m_selectionframeCurrent == null) ? 0 : To1200X(m_selectionframeCurrent.Width));
        }

        /// <summary>
        /// The smallest Y offset of the current frame, in 1/1200 inch.
        /// </summary>
        public int GetMinYOffset()
        {
            return 0;
        }

        /// <summary>
        /// The largest Y offset that keeps the current frame on the page, in 1/1200 inch.
        /// </summary>
        public int GetMaxYOffset()
        {
            return (int)m_dPhysicalHeight - ((m_selectionframeCurrent == null) ? 0 : To1200Y(m_selectionframeCurrent.Height));
        }

        /// <summary>
        /// The smallest width of the current frame, in 1/1200 inch.
        /// </summary>
        public int GetMinWidth()
        {
            return m_iSelectionMinWidth;
        }

        /// <summary>
        /// The largest width that keeps the current frame on the page, in 1/1200 inch.
        /// </summary>
        public int GetMaxWidth()
        {
            return (int)m_dPhysicalWidth - ((m_selectionframeCurrent == null) ? 0 : To1200X(m_selectionframeCurrent.X));
        }

        /// <summary>
        /// The smallest height of the current frame, in 1/1200 inch.
        /// </summary>
        public int GetMinHeight()
        {
            return m_iSelectionMinHeight;
        }

        /// <summary>
        /// The largest height that keeps the current frame on the page, in 1/1200 inch.
        /// </summary>
        public int GetMaxHeight()
        {
            return (int)m_dPhysicalHeight - ((m_selectionframeCurrent == null) ? 0 : To1200Y(m_selectionframeCurrent.Y));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The screen's DPI, read once from this control's Graphics (as the form reads it).
        /// </summary>
        private float DpiX
        {
            get
            {
                ReadDpi();
                return m_fDpiX;
            }
        }

        private float DpiY
        {
            get
            {
                ReadDpi();
                return m_fDpiY;
            }
        }

        private void ReadDpi()
        {
            if (m_fDpiX != 0)
                return;
            using (Graphics graphics = CreateGraphics())
            {
                m_fDpiX = graphics.DpiX;
                m_fDpiY = graphics.DpiY;
            }
        }

        private int ToPixelsX(int a_i1200)
        {
            return (int)Math.Round(Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, a_i1200, DpiX));
        }

        private int ToPixelsY(int a_i1200)
        {
            return (int)Math.Round(Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, a_i1200, DpiY));
        }

        private int To1200X(int a_iPixels)
        {
            return (int)Math.Round(Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, a_iPixels, DpiX));
        }

        private int To1200Y(int a_iPixels)
        {
            return (int)Math.Round(Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, a_iPixels, DpiY));
        }

        /// <summary>
        /// Sizes the page to the physical area at the current zoom.
        /// </summary>
        private void UpdatePageSize()
        {
            m_pictureboxPage.Size = new Size(
                (int)Math.Round(Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, m_dPhysicalWidth, DpiX) * m_dZoomLevel),
                (int)Math.Round(Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, m_dPhysicalHeight, DpiY) * m_dZoomLevel));
            Invalidate();
        }

        private SelectionFrame FindFrame(string a_strID)
        {
            if (a_strID == null)
                return null;
            foreach (SelectionFrame selectionframe in m_arraylistFrames)
            {
                if (selectionframe.ID == a_strID)
                    return selectionframe;
            }
            return null;
        }

        private void SelectFrame(SelectionFrame a_selectionframe)
        {
            m_selectionframeCurrent = a_selectionframe;
            m_strCurrentSelection = (a_selectionframe == null) ? null : a_selectionframe.ID;
            UpdateFrameColors();
            m_pictureboxPage.Invalidate();
        }

        private void UpdateFrameColors()
        {
            foreach (SelectionFrame selectionframe in m_arraylistFrames)
                SetFrameColors(selectionframe, selectionframe == m_selectionframeCurrent);
        }

        private void SetFrameColors(SelectionFrame a_selectionframe, bool a_blActive)
        {
            a_selectionframe.BorderColor = a_blActive ? m_colorActiveSelectionBorder : m_colorInactiveSelectionBorder;
            a_selectionframe.GripRotateColor = a_blActive ? m_colorActiveSelectionGripRotate : m_colorInactiveSelectionGripRotate;
            a_selectionframe.GripRotateOutlineColor = a_blActive ? m_colorActiveSelectionGripRotateOutline : m_colorInactiveSelectionGripRotateOutline;
            a_selectionframe.GripSizeColor = a_blActive ? m_colorActiveSelectionGripSize : m_colorInactiveSelectionGripSize;
            a_selectionframe.GripSizeOutlineColor = a_blActive ? m_colorActiveSelectionGripSizeOutline : m_colorInactiveSelectionGripSizeOutline;
        }

        private void RaiseSettingChanged(string a_strSettingName, string a_strNewValue)
        {
            if (!m_blUpdatingFromDriver && (SettingChanged != null))
                SettingChanged(this, new SettingChangedEventArgs(a_strSettingName, a_strNewValue));
        }

        /// <summary>
        /// Reports each part of a frame's geometry that differs from before.
        /// </summary>
        private void RaiseFrameChanges(SelectionFrame a_selectionframe, Rectangle a_rectangleBefore, float a_fAngleBefore)
        {
            Rectangle rectangle = a_selectionframe.Rectangle;
            if (rectangle.X != a_rectangleBefore.X)
                RaiseSettingChanged("imageoffsetx", To1200X(rectangle.X).ToString());
            if (rectangle.Y != a_rectangleBefore.Y)
                RaiseSettingChanged("imageoffsety", To1200Y(rectangle.Y).ToString());
            if (rectangle.Width != a_rectangleBefore.Width)
                RaiseSettingChanged("imagewidth", To1200X(rectangle.Width).ToString());
            if (rectangle.Height != a_rectangleBefore.Height)
                RaiseSettingChanged("imageheight", To1200Y(rectangle.Height).ToString());
            if (a_selectionframe.Angle != a_fAngleBefore)
                RaiseSettingChanged("imageskewangle", ((long)Math.Round(a_selectionframe.Angle * 10000.0)).ToString());
        }

        private void Frame_SelectionChanged(object a_objectSender, SelectionChangedEventArgs a_selectionchangedeventargs)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, a_selectionchangedeventargs);
        }

        /// <summary>
        /// A press on the current frame starts a drag; a press on another frame makes it current
        /// and reports it as setting "window".
        /// </summary>
        private void Page_MouseDown(object a_objectSender, MouseEventArgs a_mouseeventargs)
        {
            if (!m_blAllowUserInput || !m_blShowSelections || (a_mouseeventargs.Button != MouseButtons.Left))
                return;

            if ((m_selectionframeCurrent != null) && m_selectionframeCurrent.HitTest(a_mouseeventargs.Location))
            {
                m_selectionframeDragging = m_selectionframeCurrent;
                m_rectangleDragStart = m_selectionframeCurrent.Rectangle;
                m_fAngleDragStart = m_selectionframeCurrent.Angle;
                m_selectionframeCurrent.OnMouseDown(a_mouseeventargs);
                return;
            }

            foreach (SelectionFrame selectionframe in m_arraylistFrames)
            {
                if ((selectionframe != m_selectionframeCurrent) && selectionframe.HitTest(a_mouseeventargs.Location))
                {
                    SelectFrame(selectionframe);
                    RaiseSettingChanged("window", selectionframe.ID);
                    return;
                }
            }
        }

        private void Page_MouseMove(object a_objectSender, MouseEventArgs a_mouseeventargs)
        {
            if (m_selectionframeDragging != null)
            {
                m_selectionframeDragging.OnMouseMove(a_mouseeventargs);
                return;
            }
            if (m_blAllowUserInput && m_blShowSelections && (m_selectionframeCurrent != null) && (a_mouseeventargs.Button == MouseButtons.None))
            {
                m_selectionframeCurrent.HitTest(a_mouseeventargs.Location);
                m_pictureboxPage.Cursor = m_selectionframeCurrent.Cursor;
            }
        }

        /// <summary>
        /// The end of a drag: the frame settles and its changed geometry is reported.
        /// </summary>
        private void Page_MouseUp(object a_objectSender, MouseEventArgs a_mouseeventargs)
        {
            if (m_selectionframeDragging == null)
                return;
            SelectionFrame selectionframe = m_selectionframeDragging;
            m_selectionframeDragging = null;
            selectionframe.OnMouseUp(a_mouseeventargs);
            RaiseFrameChanges(selectionframe, m_rectangleDragStart, m_fAngleDragStart);
        }

        private void Page_Paint(object a_objectSender, PaintEventArgs a_painteventargs)
        {
            if (m_image != null)
            {
                a_painteventargs.Graphics.DrawImage(m_image, 0, 0,
                    (float)(Units.Convert(Units.Unit.Pixels, Units.Unit.Inches, m_image.Width, m_iResolution) * DpiX * m_dZoomLevel),
                    (float)(Units.Convert(Units.Unit.Pixels, Units.Unit.Inches, m_image.Height, m_iResolution) * DpiY * m_dZoomLevel));
            }
            if (m_blOutlinePhysicalArea)
            {
                using (Pen pen = new Pen(SystemColors.ControlDarkDark))
                    a_painteventargs.Graphics.DrawRectangle(pen, 0, 0, m_pictureboxPage.Width - 1, m_pictureboxPage.Height - 1);
            }
            if (m_blShowSelections)
            {
                // The current frame is painted last, so it lies over the others.
                foreach (SelectionFrame selectionframe in m_arraylistFrames)
                {
                    if (selectionframe != m_selectionframeCurrent)
                        selectionframe.OnPaint(a_painteventargs);
                }
                if (m_selectionframeCurrent != null)
                    m_selectionframeCurrent.OnPaint(a_painteventargs);
            }
        }

        private void Page_LocationChanged(object a_objectSender, EventArgs a_eventargs)
        {
            Invalidate();
        }

        private void Panel_Scroll(object a_objectSender, ScrollEventArgs a_scrolleventargs)
        {
            Invalidate();
        }

        /// <summary>
        /// The view fills the control beside and below the rulers.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnResize(EventArgs a_eventargs)
        {
            base.OnResize(a_eventargs);
            m_panelView.Size = new Size(Math.Max(0, ClientSize.Width - RULER_SIZE), Math.Max(0, ClientSize.Height - RULER_SIZE));
            Invalidate();
        }

        /// <summary>
        /// Paints the rulers along the top and left of the view, numbered in Unit from the page's
        /// top-left corner.
        /// </summary>
        /// <param name="a_painteventargs">the paint arguments</param>
        protected override void OnPaint(PaintEventArgs a_painteventargs)
        {
            base.OnPaint(a_painteventargs);
            Graphics graphics = a_painteventargs.Graphics;
            using (SolidBrush solidbrushBack = new SolidBrush(Enabled ? m_colorRulerBack : m_colorRulerBackDisabled))
            {
                graphics.FillRectangle(solidbrushBack, 0, 0, ClientSize.Width, RULER_SIZE);
                graphics.FillRectangle(solidbrushBack, 0, 0, RULER_SIZE, ClientSize.Height);
            }

            // Screen pixels per ruler unit; the pixel unit counts preview image pixels.
            double dUnitsPerInch = Units.Convert(Units.Unit.Inches, m_unit, 1.0, m_iResolution);
            double dPixelsPerUnitX = DpiX * m_dZoomLevel / dUnitsPerInch;
            double dPixelsPerUnitY = DpiY * m_dZoomLevel / dUnitsPerInch;

            // The labelled step grows through 1, 2, 5, 10, 20, 50 ... units until labels are at
            // least 40 pixels apart.
            double dStep = 1;
            for (int ii = 0; dStep * Math.Min(dPixelsPerUnitX, dPixelsPerUnitY) < 40; ii++)
                dStep *= (ii % 3 == 1) ? 2.5 : 2;

            int iOriginX = m_panelView.Left + m_pictureboxPage.Left;
            int iOriginY = m_panelView.Top + m_pictureboxPage.Top;
            Font font = (m_fontRuler != null) ? m_fontRuler : Font;
            using (Pen pen = new Pen(Enabled ? m_colorRulerText : m_colorRulerTextDisabled))
            using (SolidBrush solidbrushText = new SolidBrush(Enabled ? m_colorRulerText : m_colorRulerTextDisabled))
            {
                for (double dValue = 0; dValue * dPixelsPerUnitX <= m_pictureboxPage.Width; dValue += dStep / 2)
                {
                    int iX = iOriginX + (int)Math.Round(dValue * dPixelsPerUnitX);
                    if ((iX < RULER_SIZE) || (iX > ClientSize.Width))
                        continue;
                    bool blMajor = (Math.Round(dValue / dStep) * dStep == dValue);
                    graphics.DrawLine(pen, iX, blMajor ? RULER_SIZE - 8 : RULER_SIZE - 4, iX, RULER_SIZE);
                    if (blMajor)
                        graphics.DrawString(dValue.ToString(), font, solidbrushText, iX + 1, 1);
                }
                for (double dValue = 0; dValue * dPixelsPerUnitY <= m_pictureboxPage.Height; dValue += dStep / 2)
                {
                    int iY = iOriginY + (int)Math.Round(dValue * dPixelsPerUnitY);
                    if ((iY < RULER_SIZE) || (iY > ClientSize.Height))
                        continue;
                    bool blMajor = (Math.Round(dValue / dStep) * dStep == dValue);
                    graphics.DrawLine(pen, blMajor ? RULER_SIZE - 8 : RULER_SIZE - 4, iY, RULER_SIZE, iY);
                    if (blMajor)
                        graphics.DrawString(dValue.ToString(), font, solidbrushText, 1, iY + 1);
                }
            }
        }

        #endregion
    }
}
