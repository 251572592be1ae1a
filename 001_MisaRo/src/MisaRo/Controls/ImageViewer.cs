/*
 * A Windows Forms control that shows a bitmap loaded through Tiff, scaled into the client area,
 * and lets the user pan, drag out a zoom rectangle or drag a selection, while painting a highlight
 * frame around a region taken from the current DisplayInfo. The bitmap, its scale m_Scale and its
 * client position m_ImagePosition are shared state: CreateImage derives scale, displayed size and
 * position from the zoom type, then KeepImageInWindow or KeepHighlightInWindow clamp the position
 * before Invalidate leads to OnPaint. Mouse handlers use Capture to mark a drag in progress, and
 * the capture-changed message drops any half-drawn rectangle. Results leave the control only
 * through its events Clicked, FitReleased, ScaleChanged, SelectionChanged and RightClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRoLib;
using MisaRo.Rules;
using MisaRo.Rules.Validate;

namespace MisaRo.Controls
{
    public class ImageViewer : Control
    {
        /// <summary>
        /// Window message handled in WndProc to learn that mouse capture was lost, whether released
        /// by this code or taken by another window.
        /// </summary>
        private const int WM_CAPTURECHANGED     = 0x215;

        /// <summary>
        /// Pen width of the outline of the zoom drag rectangle.
        /// </summary>
        private const int ZoomAreaBorderThickness   = 1;
        /// <summary>
        /// Margin in client pixels between the control edge and the image; it is also the starting
        /// image offset, the gap KeepImageInWindow keeps and the amount KeepHighlightInWindow grows
        /// the highlight by.
        /// </summary>
        private const int SelectionBorderThickness  = 10;
        /// <summary>
        /// Width of the coloured band that OnPaint draws around the highlight region.
        /// </summary>
        private const int HighlightBorderThickness  = 5;
        private readonly Color ColorZoomAreaBorder  = Color.FromArgb(0x00, 0x82, 0xE3);
        /// <summary>
        /// Same blue as the zoom border but with alpha 0x32, so the image stays visible through the
        /// dragged zoom rectangle.
        /// </summary>
        private readonly Color ColorZoomAreaBackground = Color.FromArgb(0x32, 0x00, 0x82, 0xE3);
        /// <summary>
        /// Band colour when validity is neither Failed nor NotChecked; OnPaint replaces its alpha
        /// with 0x4B.
        /// </summary>
        private readonly Color ColorHilightBorder = Color.FromArgb(0x44, 0x76, 0xB0);
        private readonly Color ColorSelectionAreaBorder = Color.FromArgb(0xE3, 0x82, 0x00);

        /// <summary>
        /// Display factor from bitmap pixels to client pixels, read and written through ImageScale
        /// and ZoomScale; CreateImage keeps it within 0.05 to 4.
        /// </summary>
        private float m_Scale = 1.0f;

        private string m_TifFileName;
        private System.Drawing.Bitmap m_ImageFull;
        /// <summary>
        /// Displayed image size in client pixels, the bitmap size times the scale truncated; the
        /// clamps in KeepImageInWindow use these values, not the bitmap size.
        /// </summary>
        private int m_ImageWidth;
        private int m_ImageHeight;

        /// <summary>
        /// Client coordinates of the image's top-left corner; at most SelectionBorderThickness
        /// after clamping and negative when the image is scrolled.
        /// </summary>
        private System.Drawing.Point m_ImagePosition = new Point(SelectionBorderThickness, SelectionBorderThickness);
        /// <summary>
        /// Selection drag rectangle in client coordinates, stored already snapped by
        /// GetSelectionRect; reset to empty on mouse-down, mouse-up and capture loss.
        /// </summary>
        private Rectangle m_SelectionArea = new Rectangle();
        /// <summary>
        /// Initial display settings with a whole-image highlight and Fit zoom; SetImage replaces
        /// the whole object when one that does not compare equal arrives.
        /// </summary>
        private DisplayInfo m_DisplayInfo = new DisplayInfo(SelectionType.WholeImage, new SizeF(), new RectangleF(), Zoom.Fit, true, 12);

        /// <summary>
        /// Tool chosen through the Tool property, as opposed to m_ActualTool, which Ctrl and Shift
        /// may override for as long as they are held.
        /// </summary>
        private ToolType m_SelectedTool;
        private ToolType m_ActualTool;
        /// <summary>
        /// One cursor per ToolType, indexed by the enum's integer value.
        /// </summary>
        private readonly CursorData[] m_ToolCursor;
        private CursorData m_CursorPanning;

        /// <summary>
        /// Image and mouse positions taken at the start of a pan, so each move is computed from the
        /// drag start instead of being accumulated.
        /// </summary>
        private Point m_MoveImagePosition;
        private Point m_MoveMousePosition;
        /// <summary>
        /// Mouse-down point in client coordinates, the anchor of both zoom and selection drags.
        /// </summary>
        private Point m_Start;
        /// <summary>
        /// Signed drag extent of the zoom rectangle; negative when dragging up or left, normalised
        /// by GetZoomAreaRect.
        /// </summary>
        private Size m_ZoomAreaSize;
        /// <summary>
        /// Chooses the selection action reported by GetToolType; setting it repaints.
        /// </summary>
        private int m_ActionIndex;

        private Validity m_Valid;

        /// <summary>
        /// Modifier state as ChangeTool encodes it: Ctrl contributes 0 or 1 and Shift 0 or 2, so
        /// their sum tells all four combinations apart.
        /// </summary>
        private int m_CtrlDown;
        private int m_ShiftDown;
        private IContainer components;

        public ImageViewer()
        {
            InitializeComponent();
            Cursor = Cursors.Arrow;
            MouseWheel += ImageViewer_MouseWheel;

            // The array length is the number of ToolType values and each slot is loaded by the
            // enum name, e.g. index 2 loads "Cursor_Pan"; this works because the enum values run
            // from 0 to 3 without gaps.
            m_ToolCursor = new CursorData[Enum.GetValues(typeof(ToolType)).Length];
            for (int index = 0; index < m_ToolCursor.Length; ++index)
                m_ToolCursor[index] = Png.CreateCursor(string.Format("Cursor_{0}", (ToolType) index));
            m_CursorPanning = Png.CreateCursor("Cursor_Panning");

            // Setting Tool must come after the cursors are loaded, because SetActualTool reads the
            // cursor array.
            Tool = ToolType.ZoomArea;

            // Together with the empty OnPaintBackground, double buffering lets OnPaint compose the
            // whole surface off-screen and show it in one step.
            DoubleBuffered = true;
        }

        /// <summary>
        /// Frees the bitmap and every cursor and nulls the references, so it belongs at teardown;
        /// tool changes after it find no cursor to show.
        /// </summary>
        public void Clear()
        {
            ClearImage();
            
            for (int index = 0; index < m_ToolCursor.Length; ++index)
            {
                if (null != m_ToolCursor[index])
                {
                    m_ToolCursor[index].Clear();
                    m_ToolCursor[index] = null;
                }
            }

            if (null != m_CursorPanning)
            {
                m_CursorPanning.Clear();
                m_CursorPanning = null;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // avoid flicker
        }

        protected override void OnPaint(PaintEventArgs eventArgs)
        {
            // The background is filled here instead of in OnPaintBackground, so the whole frame is
            // built in the double buffer.
            using (SolidBrush backgroundBrush = new SolidBrush(BackColor))
                eventArgs.Graphics.FillRectangle(backgroundBrush, 0, 0, Width, Height);

            if (null != m_ImageFull)
            {
                // Draws the full bitmap stretched to the precomputed displayed size at the current
                // position.
                eventArgs.Graphics.DrawImage(m_ImageFull, 
                    new Rectangle(m_ImagePosition.X, m_ImagePosition.Y, m_ImageWidth, m_ImageHeight),
                    new Rectangle(0, 0, m_ImageFull.Width, m_ImageFull.Height),
                    GraphicsUnit.Pixel);

                // Live selection in client coordinates snapped to pixel edges; empty when no
                // selection is being dragged.
                Rectangle selectionArea = GetSelectionArea();
                Rectangle highlightRect = HighlightRectangle();
                if (0 != highlightRect.Width && 0 != highlightRect.Height)
                {
                    // Converts the highlight from bitmap pixels to client pixels: each value is
                    // scaled by m_Scale and then offset by the image position, e.g. left 100 at
                    // scale 0.5 with position X 10 gives 60.
                    Rectangle highlightCutout = new Rectangle((int)(m_Scale * highlightRect.Left) + m_ImagePosition.X, (int)(m_Scale * highlightRect.Top) + m_ImagePosition.Y,
                                                             (int)(m_Scale * highlightRect.Width), (int)(m_Scale * highlightRect.Height));
                    Rectangle highlightShadow = highlightCutout;
                    // The shadow rectangle is the cutout grown by 5 pixels on every side; the ring
                    // between the two is the coloured band.
                    highlightShadow.Inflate(HighlightBorderThickness, HighlightBorderThickness);

                    Size imageSize = new Size((int)(m_Scale * m_ImageFull.Width), (int)(m_Scale * m_ImageFull.Height));
                    Rectangle fullShadow = new Rectangle(m_ImagePosition, imageSize);

                    // draw shadow
                    var shadowClip = new Region(fullShadow);
                    // The darkening layer covers the image except the highlight with its band and
                    // any live selection, so those stay at full brightness.
                    shadowClip.Exclude(highlightShadow);
                    if (0 < selectionArea.Width && 0 < selectionArea.Height)
                        shadowClip.Exclude(selectionArea);
                    eventArgs.Graphics.Clip = shadowClip;

                    using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(0x32, 0x00, 0x00, 0x00)))
                        eventArgs.Graphics.FillRectangle(shadowBrush, fullShadow);
                    eventArgs.Graphics.ResetClip();
           
                    // draw highlight
                    var highlightClip = new Region(highlightShadow);
                    // Clip to the 5-pixel ring alone, minus the selection, so filling the whole
                    // image rectangle only paints the band.
                    highlightClip.Exclude(highlightCutout);
                    if (0 < selectionArea.Width && 0 < selectionArea.Height)
                        highlightClip.Exclude(selectionArea);
                    eventArgs.Graphics.Clip = highlightClip;

                    // Band colour: red when validation Failed, green when NotChecked, the default
                    // blue otherwise.
                    var color = (Validity.Failed == m_Valid) ? Color.Red : (Validity.NotChecked == m_Valid) ? Color.Green : ColorHilightBorder;
                    using (SolidBrush highlightBrush = new SolidBrush(Color.FromArgb(0x4B, color.R, color.G, color.B)))
                        eventArgs.Graphics.FillRectangle(highlightBrush, fullShadow);
                    eventArgs.Graphics.ResetClip();
                }
                if (0 < selectionArea.Width && 0 < selectionArea.Height)
                {
                    using (Pen selectionBorder = new Pen(ColorSelectionAreaBorder))
                    {
                        eventArgs.Graphics.DrawRectangle(selectionBorder, selectionArea);
                    }
                }
            }

            // The zoom rectangle is drawn even without an image, on top of everything else.
            Rectangle rectZoom = GetZoomAreaRect();
            if (0 < rectZoom.Width && 0 < rectZoom.Height)
            {
                using (SolidBrush zoomAreaBackground = new SolidBrush(ColorZoomAreaBackground))
                    eventArgs.Graphics.FillRectangle(zoomAreaBackground, rectZoom);
                using (Pen zoomAreaBorder = new Pen(ColorZoomAreaBorder, ZoomAreaBorderThickness))
                    eventArgs.Graphics.DrawRectangle(zoomAreaBorder, rectZoom);
            }
        }

        /// <summary>
        /// Converts the mouse selection coordinates to image coordinates,
        /// stretched to the nearest pixel.
        /// </summary>
        /// <returns>selection area, in image coordinates, enlarged to pixel boundaries</returns>
        private Rectangle GetSelectionArea()
        {
            Rectangle rect = GetSelectionRect();
            // An empty selection returns an empty rectangle, which OnPaint treats as no selection.
            if (0 >= rect.Width || 0 >= rect.Height)
                return new Rectangle();

            rect.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
            
            // Rounds the offset client edges to the nearest bitmap pixel; the +1 on Right and
            // Bottom counts the last covered client pixel. Example at scale 2 with position
            // (10,10): client (15,15,10,10) is offset to (5,5,10,10) and gives bitmap rectangle
            // (3,3,5,5).
            int imageLeft = (int) (rect.X / m_Scale + 0.5f);
            int imageTop = (int) (rect.Y / m_Scale + 0.5f);
            rect = new Rectangle(imageLeft,
                                 imageTop,
                                 (int) ((rect.Right + 1) / m_Scale - imageLeft + 0.5f),
                                 (int) ((rect.Bottom + 1) / m_Scale - imageTop + 0.5f));

            // Maps the bitmap rectangle back to client pixels; the -1 suits DrawRectangle, whose
            // outline covers width plus one pixel. Continuing the example, (3,3,5,5) becomes
            // (6,6,9,9), and after the offset (16,16,9,9).
            int clientLeft = (int) (rect.X * m_Scale + 0.5f);
            int clientTop = (int) (rect.Y * m_Scale + 0.5f);
            rect = new Rectangle(clientLeft, clientTop,
                                 (int) (rect.Right * m_Scale - clientLeft + 0.5f) - 1,
                                 (int) (rect.Bottom * m_Scale - clientTop + 0.5f) - 1);
            rect.Offset(m_ImagePosition);
            return rect;
        }

        /// <summary>
        /// Highlight region in bitmap pixel coordinates for the current SelectionType; it reads the
        /// bitmap, so every caller checks that one is loaded first.
        /// </summary>
        private Rectangle HighlightRectangle()
        {
            switch(m_DisplayInfo.SelectionType)
            {
                case SelectionType.WholeImage:
                    return new Rectangle(new Point(0, 0), m_ImageFull.Size);
                case SelectionType.TopHalf:
                    return new Rectangle(0, 0, m_ImageFull.Width, m_ImageFull.Height / 2);
                case SelectionType.BottomHalf:
                    // The bottom half starts at Height minus half the height, e.g. a 1001-row
                    // bitmap gives top 501 and height 500, the same height as the top half.
                    return new Rectangle(0, m_ImageFull.Height - (m_ImageFull.Height / 2), m_ImageFull.Width, m_ImageFull.Height / 2);
                default:
                    // Remaining selection types take the region in centimetres from DisplayInfo,
                    // adjusted below for right or bottom alignment.
                    var highlightCm = m_DisplayInfo.HighlightCm;
                    if (m_DisplayInfo.SelectionType == SelectionType.Rectangle)
                    {
                        if (ContentAlignment.TopRight == m_DisplayInfo.Alignment ||
                            ContentAlignment.MiddleRight == m_DisplayInfo.Alignment ||
                            ContentAlignment.BottomRight == m_DisplayInfo.Alignment)
                        {
                            // For right-aligned content the region moves right by the difference
                            // between the bitmap width in centimetres (pixels / dpi × 2.54) and
                            // ImageSizeCm. Example: 3000 pixels at 300 dpi is 25.4 cm, so with an
                            // ImageSizeCm width of 21 the region moves 4.4 cm right.
                            float imageWidth = m_ImageFull.Width / m_ImageFull.HorizontalResolution * 2.54f;
                            highlightCm.X += (imageWidth - m_DisplayInfo.ImageSizeCm.Width);
                        }
                        if (ContentAlignment.BottomLeft == m_DisplayInfo.Alignment ||
                            ContentAlignment.BottomCenter == m_DisplayInfo.Alignment ||
                            ContentAlignment.BottomRight == m_DisplayInfo.Alignment)
                        {
                            // Bottom alignment moves the region down in the same way, using the
                            // vertical resolution.
                            float imageHeight = m_ImageFull.Height / m_ImageFull.VerticalResolution * 2.54f;
                            highlightCm.Y += (imageHeight - m_DisplayInfo.ImageSizeCm.Height);
                        }
                    }
                    // ClipCoordinates turns the centimetre region into bitmap pixels from the
                    // bitmap size and its horizontal resolution.
                    var screenHighlight = new ClipCoordinates(m_ImageFull.Size, (int)m_ImageFull.HorizontalResolution, highlightCm);
                    return screenHighlight.Rectangle;

            }
        }

        private void ImageViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!Enabled)
                return;
        }

        /// <summary>
        /// Acts only when the mode differs from the current one; Zoom.FontSize is ignored here, so
        /// the mode stays unchanged and nothing is redrawn.
        /// </summary>
        internal void SetZoomType(Zoom zoomType)
        {
            if (m_DisplayInfo.ZoomType != zoomType)
            {
                switch (zoomType)
                {
                    case Zoom.Fit:
                        m_DisplayInfo.SetZoomType(zoomType);
                        CreateImage();
                        Invalidate(false);
                        break;
                    case Zoom.FitHorizontal:
                        m_DisplayInfo.SetZoomType(zoomType);
                        // X goes back to the left margin before CreateImage recomputes the scale
                        // and the position.
                        m_ImagePosition.X = SelectionBorderThickness;
                        CreateImage();
                        Invalidate(false);
                        break;
                    case Zoom.FitVertical:
                        m_DisplayInfo.SetZoomType(zoomType);
                        m_ImagePosition.Y = SelectionBorderThickness;
                        CreateImage();
                        Invalidate(false);
                        break;
                    case Zoom.FontSize:
                        break;
                    case Zoom.ScanResolution:
                        m_DisplayInfo.SetZoomType(zoomType);
                        m_ImagePosition.Y = SelectionBorderThickness;
                        ImageScale = 1.0f;
                        CreateImage();
                        Invalidate(false);
                        break;
                }
            }
        }

        internal bool Loaded
        {
            get { return null != m_ImageFull; }
        }

        internal string TifFileName
        {
            get { return m_TifFileName; }
        }

        /// <summary>
        /// Replaces the bitmap but keeps the current scale and zoom mode: only the displayed size
        /// is recomputed from the new bitmap and the position is clamped. An empty name clears the
        /// view, and the same name as before does nothing.
        /// </summary>
        internal void ChangeImage(string fileName)
        {
            bool recreate = false;

            if (m_TifFileName != fileName)
            {
                if (string.IsNullOrEmpty(fileName))
                    ClearImage();
                else
                {
                    m_TifFileName = fileName;
                    recreate = true;

                    if (m_ImageFull != null)
                    {
                        m_ImageFull.Dispose();
                        m_ImageFull = null;
                    }

                    // The control disposes the resulting bitmap on the next replacement or in
                    // ClearImage.
                    Tiff tiff = new Tiff(m_TifFileName);
                    m_ImageFull = tiff.Bitmap;
                }
            }

            if (recreate)
            {
                int imageWidth = m_ImageFull.Width;
                int imageHeight = m_ImageFull.Height;
                int width = (int)(ImageScale * imageWidth);
                int height = (int)(ImageScale * imageHeight);

                m_ImageWidth = width;
                m_ImageHeight = height;

                KeepImageInWindow();
                Invalidate(false);
            }
        }

        /// <summary>
        /// Takes a file and display settings together; a change in either leads to a full recompute
        /// through CreateImage, then the zoom-specific position reset, then KeepHighlightInWindow.
        /// </summary>
        internal void SetImage(string fileName, DisplayInfo displayInfo)
        {
            bool recreate = false;

            if (false == m_DisplayInfo.Equals(displayInfo))
            {
                recreate = true;
                m_DisplayInfo = displayInfo;
            }


            if (m_TifFileName != fileName)
            {
                if (string.IsNullOrEmpty(fileName))
                    ClearImage();
                else
                {
                    m_TifFileName = fileName;
                    recreate = true;

                    if (m_ImageFull != null)
                    {
                        m_ImageFull.Dispose();
                        m_ImageFull = null;
                    }

                    Tiff tiff = new Tiff(m_TifFileName);
                    m_ImageFull = tiff.Bitmap;
                }
            }

            if (recreate)
            {
                CreateImage();

                // CreateImage has just centred the image; the fit modes move their scrollable axis
                // back to the margin, and FitZone resets both axes.
                switch (m_DisplayInfo.ZoomType)
                {
                    case Zoom.FitHorizontal:
                        {
                            m_ImagePosition.X = SelectionBorderThickness;	 
                            break;
                        }
                    case Zoom.FitVertical:
                        {
                            m_ImagePosition.Y = SelectionBorderThickness;	 
                            break;
                        }
                    case Zoom.FitZone:
                        {
                            m_ImagePosition.X = SelectionBorderThickness;
                            m_ImagePosition.Y = SelectionBorderThickness;
                            break;
                        }
                }
                // Scrolls so the highlight and its margin are visible, then clamps the image
                // position again.
                KeepHighlightInWindow();
                Invalidate(false);
            }
        }

        /// <summary>
        /// Scale, position and display settings stay as they are; only the file name and the bitmap
        /// are dropped.
        /// </summary>
        internal void ClearImage()
        {
            m_TifFileName = string.Empty;
            if (null != m_ImageFull)
                m_ImageFull.Dispose();
            m_ImageFull = null;

            Invalidate(false);
        }

        /// <summary>
        /// Write-only; the value picks the highlight band colour in OnPaint.
        /// </summary>
        public Validity Valid
        {
            set 
            { 
                m_Valid = value; 
                Invalidate(false);
            }
        }

        /// <summary>
        /// Derives scale, displayed size and position from the zoom type and the control size.
        /// Example for Fit in an 820×620 control with a 2000×3000 bitmap: width factor 800/2000 =
        /// 0.4, height factor 600/3000 = 0.2, so the scale is 0.2 and the displayed size 400×600.
        /// </summary>
        private void CreateImage()
        {
            if (null == m_ImageFull)
                return;
       
            int imageWidth = m_ImageFull.Width;
            int imageHeight = m_ImageFull.Height;
            // The usable area excludes the margin on both sides.
            float factorWidth = (float) (Width - (SelectionBorderThickness * 2)) / imageWidth;
            float factorHeight = (float) (Height - (SelectionBorderThickness * 2)) / imageHeight;

            switch (m_DisplayInfo.ZoomType)
            {
                case Zoom.Fit:
                    ImageScale = factorWidth < factorHeight ? factorWidth : factorHeight;
                    break;
                case Zoom.FitHorizontal:
                    ImageScale = factorWidth;
                    break;
                case Zoom.FitVertical:
                    ImageScale = factorHeight;
                    break;
                case Zoom.FitZone:
                    {
                        Rectangle highlightRect = HighlightRectangle();
                        // FitZone fits the highlight region instead of the whole bitmap; a
                        // highlight without area falls back to fitting the bitmap.
                        if (0 != highlightRect.Width && 0 != highlightRect.Height)
                        {
                            factorWidth = (float)(Width - (SelectionBorderThickness * 2)) / highlightRect.Width;
                            factorHeight = (float)(Height - (SelectionBorderThickness * 2)) / highlightRect.Height;
                        }
                        ImageScale = factorWidth < factorHeight ? factorWidth : factorHeight;
                        break;
                    }
                case Zoom.FontSize:
                    {
                        using (Graphics g = CreateGraphics())
                        {
                            // Font size zoom: scale = FontSize/10 × screen dpi / scan dpi, e.g.
                            // 12, 96 and 300 give 0.384.
                            ImageScale = m_DisplayInfo.FontSize / 10f * g.DpiX / m_ImageFull.HorizontalResolution;
                        }
                        break;
                    }
                case Zoom.ScanResolution:
                    ImageScale = 1;
                    break;
            }
            // Clamps the scale to 0.05 to 4; every assignment through ImageScale raises
            // ScaleChanged, so an out-of-range result raises it twice. Zoom.None has no case
            // above, so a scale set elsewhere survives apart from this clamp.
            if (ImageScale < 0.05f)
                ImageScale = 0.05f;
            else if (4.0f < ImageScale)
                ImageScale = 4.0f;
            SetScrollStep();

            int width = (int)(ImageScale * imageWidth);
            int height = (int)(ImageScale * imageHeight);
            m_ImageWidth = width;
            m_ImageHeight = height;
            
            switch (m_DisplayInfo.ZoomType)
            {
                case Zoom.Fit:
                    // Centres within the area inside the margin; in the example, X = 10 +
                    // (800-400)/2 = 210 and Y = 10 before clamping.
                    m_ImagePosition.X = SelectionBorderThickness + (Width - (2 * SelectionBorderThickness) - width) / 2;
                    m_ImagePosition.Y = SelectionBorderThickness + (Height - (2 * SelectionBorderThickness) - height) / 2;
                    break;
                case Zoom.FitHorizontal:
                    {
                        m_ImagePosition.X = SelectionBorderThickness + (Width - (2 * SelectionBorderThickness) - width) / 2;
                        // Vertical centring happens only when the image is shorter than the area;
                        // otherwise the current vertical position stays.
                        if (Height - (2 * SelectionBorderThickness) > height)
                            m_ImagePosition.Y = SelectionBorderThickness + (Height - (2 * SelectionBorderThickness) - height) / 2;
                        break;
                    }
                case Zoom.FitVertical:
                    {
                        if (Width - (2 * SelectionBorderThickness) > width)
                          m_ImagePosition.X = SelectionBorderThickness + (Width - (2 * SelectionBorderThickness) - width) / 2;
                        m_ImagePosition.Y = SelectionBorderThickness + (Height - (2 * SelectionBorderThickness) - height) / 2;
                        break;
                    }
            }
            // Final clamp of the position against the new displayed size.
            KeepImageInWindow();
        }

        /// <summary>
        /// Scrolls so the highlight, grown by SelectionBorderThickness, fits in the client area,
        /// then applies the regular image clamp, which has the last word.
        /// </summary>
        private void KeepHighlightInWindow()
        {
            if (null != m_ImageFull)
            {
                Rectangle rectMeter = HighlightRectangle();
                if (0 != rectMeter.Width && 0 != rectMeter.Height)
                {
                    Rectangle highlightCutout = new Rectangle((int)(ImageScale * rectMeter.Left) + m_ImagePosition.X, (int)(ImageScale * rectMeter.Top) + m_ImagePosition.Y,
                                                             (int)(ImageScale * rectMeter.Width), (int)(ImageScale * rectMeter.Height));
                    Rectangle highlightShadow = highlightCutout;
                    highlightShadow.Inflate(SelectionBorderThickness, SelectionBorderThickness);

                    // When the grown highlight runs past the bottom, the image moves so that the
                    // grown highlight's top lands at 3 × SelectionBorderThickness = 30 pixels.
                    if (highlightShadow.Bottom > Height)
                        m_ImagePosition.Y -= (highlightShadow.Top - 3 * SelectionBorderThickness);
                    // Overflow at the top or left moves that edge back to 0; overflow at the right
                    // moves the right edge to the control width.
                    if (highlightShadow.Top < 0)
                        m_ImagePosition.Y -= highlightShadow.Top;
                    if (highlightShadow.Right > Width)
                        m_ImagePosition.X -= (highlightShadow.Right - Width);
                    if (highlightShadow.Left < 0)
                        m_ImagePosition.X -= highlightShadow.Left;
                }
                KeepImageInWindow();
            }
        }

        /// <summary>
        /// Per axis, limits the position to the range from the control size minus
        /// SelectionBorderThickness minus the displayed size, up to SelectionBorderThickness.
        /// Example: 1000 pixels shown in an 820-pixel control allow X from -190 to 10, so the right
        /// edge stays at 810 or beyond. The upper bound is applied last, so it wins whenever the
        /// lower bound exceeds it.
        /// </summary>
        private void KeepImageInWindow()
        {
            int minX = -(m_ImageWidth - Width + SelectionBorderThickness);
            if (minX > m_ImagePosition.X)
                m_ImagePosition.X = minX;
            if (SelectionBorderThickness < m_ImagePosition.X)
                m_ImagePosition.X = SelectionBorderThickness;
            int minY = -(m_ImageHeight - Height + SelectionBorderThickness);
            if (minY > m_ImagePosition.Y)
                m_ImagePosition.Y = minY;
            if (SelectionBorderThickness < m_ImagePosition.Y)
                m_ImagePosition.Y = SelectionBorderThickness;
        }

        /// <summary>
        /// Write-only; takes effect at once, even while Ctrl or Shift is held, until the next
        /// ChangeTool.
        /// </summary>
        internal ToolType Tool
        {
            set
            {
                m_SelectedTool = value;
                SetActualTool(m_SelectedTool);
            }
        }

        /// <summary>
        /// Zoom.None marks a manual zoom from a drag or ZoomScale; in that case resizing leaves
        /// scale and position as they are.
        /// </summary>
        private void ImageViewer_Resize(object sender, EventArgs e)
        {
            if (Zoom.None != m_DisplayInfo.ZoomType)
            {
                CreateImage();
                KeepHighlightInWindow();
                Invalidate(false);
            }
        }

        internal int ActionIndex
        {
            get { return m_ActionIndex; }
            set {
                    m_ActionIndex = value;
                    Invalidate(false);
                }
        }
    
        private void SetScrollStep()
        {
        }

        /// <summary>
        /// Called by the owner on key events; Ctrl and Shift update the shared modifier state
        /// through ChangeTool.
        /// </summary>
        internal void CtrlDown()
        {
            ChangeTool(1, 0);
        }
        internal void CtrlUp()
        {
            ChangeTool(-1, 0);
        }

        internal void ShiftDown()
        {
            ChangeTool(0, 1);
        }

        internal void ShiftUp()
        {
            ChangeTool(0, -1);
        }

        private void SetActualTool(ToolType actualTool)
        {
            m_ActualTool = actualTool;
            // The cursor follows the effective tool at once, which needs the cursor for that tool
            // to be loaded.
            Cursor = m_ToolCursor[(int) m_ActualTool].Cursor;
        }

        /// <summary>
        /// Arguments are +1 for pressed, -1 for released and 0 for unchanged. During a drag the
        /// call returns early, so the tool cannot switch in the middle of a gesture.
        /// </summary>
        private void ChangeTool(int ctrlDown, int shiftDown)
        {
            if (Capture)
                return;

            switch (ctrlDown)
            {
                case -1:
                    m_CtrlDown = 0;
                    break;
                case 1:
                    m_CtrlDown = 1;
                    break;
            }

            switch (shiftDown)
            {
                case -1:
                    m_ShiftDown = 0;
                    break;
                case 1:
                    m_ShiftDown = 2;
                    break;
            }

            ToolType actualTool = m_SelectedTool;
            // Shift alone (2) or Ctrl with Shift (3) give the zoom tool, Ctrl alone (1) gives pan,
            // and no modifier (0) restores the selected tool.
            switch (m_CtrlDown + m_ShiftDown)
            {
                case 3:
                case 2:
                    actualTool = ToolType.ZoomArea;
                    break;
                case 1:
                    actualTool = ToolType.Pan;
                    break;
            }
            SetActualTool(actualTool);
        }

        private void ImageViewer_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only for the left button with an image loaded; Capture marks it for
            // MouseMove, MouseUp and WndProc.
            if (MouseButtons.Left == e.Button && null != m_ImageFull)
            {
                switch (m_ActualTool)
                {
                    case ToolType.Loupe:
                        break;
                    case ToolType.Pan:
                        Capture = true;
                        // Pan stores both start positions so MouseMove can compute the image
                        // position from the total mouse movement.
                        m_MoveImagePosition = m_ImagePosition;
                        m_MoveMousePosition = e.Location;
                        Cursor = m_CursorPanning.Cursor;
                        break;
                    case ToolType.ZoomArea:
                        Capture = true;
                        m_Start = e.Location;
                        m_ZoomAreaSize = new Size(0, 0);
                        break;
                    case ToolType.Select:
                        Capture = true;
                        m_Start = e.Location;
                        m_SelectionArea = new Rectangle();
                        Invalidate(false);
                        break;
                }
            }
        }

        private void ImageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Capture)
            {
                // Outside a drag, a Ctrl key that is no longer held clears the Ctrl flag, so the
                // tool follows the keyboard even without a CtrlUp call.
                if (Keys.Control != (Control.ModifierKeys & Keys.Control))
                    CtrlUp();
            }
            else if (MouseButtons.Left == e.Button)
            {
                switch (m_ActualTool)
                {
                    case ToolType.Loupe:
                        break;
                    case ToolType.Pan:
                        // Position = start position + (mouse now - mouse at start), e.g. start
                        // (10,10) with the mouse moving from (100,100) to (130,90) gives (40,0)
                        // before clamping.
                        m_ImagePosition = m_MoveImagePosition;
                        m_ImagePosition.Offset(e.Location);
                        m_ImagePosition.Offset(-m_MoveMousePosition.X, -m_MoveMousePosition.Y);
                        KeepImageInWindow();
                        Invalidate(false);
                        break;
                    case ToolType.ZoomArea:
                        m_ZoomAreaSize = new Size(e.Location.X - m_Start.X, e.Location.Y - m_Start.Y);
                        Invalidate(false);
                        // Update paints at once so the rectangle follows the mouse without waiting
                        // for the next idle repaint.
                        Update();
                        break;
                    case ToolType.Select:
                        m_SelectionArea = new Rectangle(m_Start, new Size(e.Location.X - m_Start.X, e.Location.Y - m_Start.Y));
                        // The stored rectangle is normalised and snapped, so each move rebuilds it
                        // from m_Start and the current mouse point.
                        m_SelectionArea = GetSelectionRect();
                        Invalidate(false);
                        Update();
                        break;
                }
            }
        }

        private void ImageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the right button raises RightClicked in screen coordinates, whatever drag
            // is in progress.
            if (MouseButtons.Right == e.Button)
            {
                OnRightClicked(PointToScreen(e.Location));
                return;
            }

            if (MouseButtons.Left == e.Button && Capture)
            {
                switch (m_ActualTool)
                {
                    case ToolType.ZoomArea:
                        {
                            // Read before Capture is released, because the capture-changed handler
                            // zeroes m_ZoomAreaSize.
                            Rectangle zoomArea = GetZoomAreaRect();
                            // Under 4 pixels in both directions counts as a click, not as a zoom.
                            if (4 > zoomArea.Width && 4 > zoomArea.Height)
                            {
                                Capture = false;
                                OnClicked();
                                break;
                            }
                            zoomArea.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
                            // Converts the rectangle to bitmap pixels by rounding.
                            zoomArea.X = (int) (zoomArea.X / ImageScale + 0.5f);
                            zoomArea.Y = (int) (zoomArea.Y / ImageScale + 0.5f);
                            zoomArea.Width = (int) (zoomArea.Width / ImageScale + 0.5f);
                            zoomArea.Height = (int) (zoomArea.Height / ImageScale + 0.5f);
                            Capture = false;

                            // Scale that fits the dragged region into the area inside the margin,
                            // capped at 4. Example: a 200×100 pixel region in an 820×620 control
                            // gives factors 4 and 6, so the scale is 4.
                            float factorWidth = (float) (Width - (SelectionBorderThickness * 2)) / zoomArea.Width;
                            float factorHeight = (float) (Height - (SelectionBorderThickness * 2)) / zoomArea.Height;
                            ImageScale = factorWidth < factorHeight ? factorWidth : factorHeight;
                            if (ImageScale > 4.0)
                                ImageScale = 4.0f;

                            // Puts the region's top-left corner at the margin.
                            m_ImagePosition.X = -(int) (zoomArea.X * ImageScale + 0.5) + SelectionBorderThickness;
                            m_ImagePosition.Y = -(int) (zoomArea.Y * ImageScale + 0.5) + SelectionBorderThickness;
                            // Zoom.None must be set before CreateImage; otherwise CreateImage
                            // would replace the new scale and position with those of the previous
                            // fit mode.
                            m_DisplayInfo.SetZoomType(Zoom.None);
                            OnFitReleased();
                            CreateImage();
                            Invalidate(false);
                            break;
                        }
                    case ToolType.Select:
                        // Reports the snapped selection as a rectangle in bitmap pixels, with the
                        // same rounding as GetSelectionArea.
                        Rectangle selectionArea = GetSelectionRect();
                        Rectangle selection;
                        if (0 < selectionArea.Width && 0 < selectionArea.Height)
                        {
                            selectionArea.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
                            int left = (int)(selectionArea.X / ImageScale + 0.5f);
                            int top = (int)(selectionArea.Y / ImageScale + 0.5f);
                            selection = new Rectangle(left,
                                                     top,
                                                     (int)((selectionArea.Right + 1) / ImageScale - left + 0.5f),
                                                     (int)((selectionArea.Bottom + 1) / ImageScale - top + 0.5f));
                        }
                        else
                        {
                            // With no area, the mouse-down point is reported as a zero-size
                            // rectangle in bitmap pixels.
                            selectionArea.X = m_Start.X;
                            selectionArea.Y = m_Start.Y;
                            selectionArea.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
                            int left = (int)(selectionArea.X / ImageScale + 0.5f);
                            int top = (int)(selectionArea.Y / ImageScale + 0.5f);
                            selection = new Rectangle(left,
                                 top,
                                 0, 0);

                        }
                        // The drag rectangle is cleared before the event is raised.
                        m_SelectionArea = new Rectangle();
                        OnSelectionChanged(selection, GetToolType());
                        break;
                    default:
                        Capture = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps ActionIndex 0 to Crop, 2 to BlankOutside and every other value to BlankInside.
        /// </summary>
        private SelectionChangedEventArgs.Tool GetToolType()
        {
            switch (m_ActionIndex)
            {
                case 0:
                    return SelectionChangedEventArgs.Tool.Crop;
                case 2:
                    return SelectionChangedEventArgs.Tool.BlankOutside;
                default:
                    return SelectionChangedEventArgs.Tool.BlankInside;
            }
        }

        /// <summary>
        /// On capture loss, restores the pan tool cursor or drops the zoom or selection rectangle
        /// in progress; the message goes to the base handler in every case.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (WM_CAPTURECHANGED == message.Msg)
            {
                switch (m_ActualTool)
                {
                    case ToolType.Loupe:
                        break;
                    case ToolType.Pan:
                        Cursor = m_ToolCursor[(int) ToolType.Pan].Cursor;
                        break;
                    case ToolType.ZoomArea:
                        m_ZoomAreaSize = new Size(0, 0);
                        Invalidate(false);
                        break;
                    case ToolType.Select:
                        m_SelectionArea = new Rectangle();
                        Invalidate(false);
                        break;
                }
            }
            base.WndProc(ref message);
        }

        public event EventHandler Clicked;
        /// <summary>
        /// Raised when a zoom drag stays under 4 pixels in both directions.
        /// </summary>
        protected virtual void OnClicked()
        {
            if (null != Clicked)
                Clicked(this, new EventArgs());
        }

        public event EventHandler FitReleased;
        /// <summary>
        /// Raised when a drag zoom or ZoomScale switches the zoom mode to Zoom.None.
        /// </summary>
        protected virtual void OnFitReleased()
        {
            if (null != FitReleased)
                FitReleased(this, new EventArgs());
        }

        public delegate void ScaleChangedEventHandler(object sender, ScaleChangedEventArgs e);
        public event ScaleChangedEventHandler ScaleChanged;
        /// <summary>
        /// Raised on every ImageScale assignment; ZoomScale's direct write to m_Scale does not
        /// raise it.
        /// </summary>
        protected virtual void OnScaleChanged(float scale)
        {
            if (null != ScaleChanged)
                ScaleChanged(this, new ScaleChangedEventArgs(scale));
        }

        public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
        public event SelectionChangedEventHandler SelectionChanged;
        private void OnSelectionChanged(Rectangle selection, SelectionChangedEventArgs.Tool toolType)
        {
            if (null != SelectionChanged)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(selection, toolType, false));
                // The cursor is reset only when a handler is attached.
                Cursor = m_ToolCursor[(int) m_ActualTool].Cursor;
            }
        }

        public delegate void RightClickedEventHandler(object sender, RightClickedEventArgs e);
        public event RightClickedEventHandler RightClicked;
        private void OnRightClicked(Point location)
        {
            if (null != RightClicked)
            {
                RightClicked(this, new RightClickedEventArgs(location));
            }
        }

        /// <summary>
        /// The setter raises ScaleChanged on every assignment, even when the value is unchanged.
        /// </summary>
        private float ImageScale
        {
            get
            {
                return m_Scale;
            }
            set
            {
                m_Scale = value;
                OnScaleChanged(m_Scale);
            }
        }

        /// <summary>
        /// Sets a manual scale: the position goes to (0,0) and the zoom becomes None, so
        /// CreateImage keeps the scale apart from its 0.05 to 4 clamp, and FitReleased is raised.
        /// </summary>
        internal float ZoomScale
        {
            get
            {
                return m_Scale;
            }
            set
            {
                m_Scale = value;
                
                m_ImagePosition.X = 0;
                m_ImagePosition.Y = 0;
                m_DisplayInfo.SetZoomType(Zoom.None);
                OnFitReleased();

                CreateImage();
                Invalidate(false);
            }
        }

        /// <summary>
        /// Zoom drag rectangle in client coordinates with positive size.
        /// </summary>
        private Rectangle GetZoomAreaRect()
        {
            return NormalizedRect(new Rectangle(m_Start, m_ZoomAreaSize));
        }

        /// <summary>
        /// Above scale 1, snaps the selection to whole bitmap pixels so its edges fall on pixel
        /// boundaries; at scale 1 or below, the normalised rectangle is returned as it is. Example
        /// at scale 2 with position (10,10): (15,15,10,10) becomes (16,16,9,9).
        /// </summary>
        private Rectangle GetSelectionRect()
        {
            Rectangle selectionRect = NormalizedRect(m_SelectionArea);
			if (0 < selectionRect.Width && 0 < selectionRect.Height && 1.0f < ImageScale)
			{
				selectionRect.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
            
				// reduces the rectangle to the nearest pixel boundary
				int imageLeft = (int) (selectionRect.X / ImageScale + 0.5f);
				int imageTop = (int) (selectionRect.Y / ImageScale + 0.5f);
				selectionRect = new Rectangle((int) (imageLeft * ImageScale),
											 (int) (imageTop * ImageScale),
											 (int) ((int) ((selectionRect.Right + 1) / ImageScale - imageLeft + 0.5f) * ImageScale) - 1,
											 (int) ((int) ((selectionRect.Bottom + 1) / ImageScale - imageTop + 0.5f) * ImageScale) - 1);

				selectionRect.Offset(m_ImagePosition);
			}
            return selectionRect;
        }

        /// <summary>
        /// Turns a rectangle with negative width or height into the same area with positive size,
        /// e.g. (100,50,-30,20) becomes (70,50,30,20).
        /// </summary>
        private Rectangle NormalizedRect(Rectangle rectangle)
        {
            if (0 > rectangle.Width)
            {
                rectangle.Offset(rectangle.Width, 0);
                rectangle.Width = -rectangle.Width;
            }
            if (0 > rectangle.Height)
            {
                rectangle.Offset(0, rectangle.Height);
                rectangle.Height = -rectangle.Height;
            }
            return rectangle;
        }

        /// <summary>
        /// The order fixes the cursor array indexes and the resource names loaded in the
        /// constructor.
        /// </summary>
        internal enum ToolType
        {
            ZoomArea = 0,
            Loupe,
            Pan,
            Select
        }

        #region Dispose

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.SuspendLayout();
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseDown);
			this.Resize += new System.EventHandler(this.ImageViewer_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseUp);
			
			this.ResumeLayout(false);
        }
        #endregion
    }
}
