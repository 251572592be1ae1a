using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CB;
using GALRANIA.Common;
using MisaRoLib;
using Timer = System.Windows.Forms.Timer;


namespace MisaRo.Controls
{
	public class ImageCleaner : Control
	{
		#region Fields

		private readonly Color ColorZoomAreaBorder = Color.FromArgb(0, 130, 227);
		private readonly Color ColorZoomAreaBackground = Color.FromArgb(50, 0, 130, 227);
		private const int ZoomAreaBorderThickness = 1;
		private const int WM_CAPTURECHANGED = 0x0215;
		private Zoom m_ZoomType;
		private String m_TifFileName;
		private Bitmap m_OriginalImage;					// Hold a reference to the original for inside-outside checking
		private Bitmap m_ImageFull;
		private int m_ImageWidth;
		private int m_ImageHeight;
		private float m_Scale = 1;						// default scale is 100%
		private Point m_ImagePosition = new Point(10, 10);// Holds top left location of image, left top 10 gap
		private BitmapExt.ColorMode m_ImageColor;
		private ToolType m_SelectedTool;
		private ToolType m_ActualTool;
		private readonly CursorData[] m_ToolCursor;
		private CursorData m_CursorPanning;
		private bool m_EraseAuto;
		private Point m_MoveImagePosition;				// Stores ImagePosition at time of mouse down
		private Point m_MoveMousePosition;				// Holds mouse down location
		private Point m_Start;							// Zoom Area or selection
		private Size m_ZoomAreaSize;					// Zoom Area
		private Rectangle m_SelectionArea = new Rectangle();// Selection
		private SelectionType m_SelectionType;
		private Rectangle m_UndoSelection = new Rectangle();// restore selection for undo return new selection
		private bool m_Move;							// move selection
		private Point m_StartMove;						// move selection
		private Color m_EraseColor = Color.White;		// Color to use when erasing selection
		private Color m_SelectionColor = Color.Red;		// Color to use for selection border
		private int m_ActionIndex;						// Crop, Blank Inside, Blank Outside
		private int m_CtrlDown;
		private int m_ShiftDown;
		private Timer timerPickColor;
		private System.ComponentModel.IContainer components;
		#endregion Fields

		#region Events

		internal enum ToolType
		{
			ZoomArea,
			Loupe,
			Pan,
			Select,
			Erase,
			PickColor
		}

		public event EventHandler Clicked;

		public event EventHandler FitReleased;

		public delegate void ColorSelectedEventHandler(object sender, ColorChangedEventArgs e);

		public event ColorSelectedEventHandler ColorSelected;

		public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

		public event ColorChangedEventHandler ColorChanged;

		public delegate void ScaleChangedEventHandler(object sender, ScaleChangedEventArgs e);

		public event ScaleChangedEventHandler ScaleChanged;

		public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

		public event SelectionChangedEventHandler SelectionChanged;

		public delegate void SelectionChangingEventHandler(object sender, SelectionChangingEventArgs e);

		public event SelectionChangingEventHandler SelectionChanging;

		public delegate void RightClickedEventHandler(object sender, RightClickedEventArgs e);

		public event RightClickedEventHandler RightClicked;

		public new event MouseEventHandler MouseWheel;

		#endregion Events

		#region Constructors

		public ImageCleaner()
		{
			InitializeComponent();
			Cursor = Cursors.Arrow;
			// The wheel is re-raised through a separate event with buttons and coordinates
			// cleared, keeping only Delta. It is not raised while disabled.
			base.MouseWheel += ImageCleaner_MouseWheel;

			// Create tool cursor array.
			m_ToolCursor = new CursorData[Enum.GetValues(typeof (ToolType)).Length];
			// Cursors are indexed by the enum's ordinal, and the resource name comes from each
			// member name. Reordering or renaming ToolType changes which cursor is loaded.
			for (int index = 0; index < m_ToolCursor.Length; index++)
			{
				m_ToolCursor[index] = Png.CreateCursor(
					String.Format("Cursor_{0}", (ToolType) index));
			}

			// Set Pan tool cursor.
			m_CursorPanning = Png.CreateCursor("Cursor_Panning");

			// Default picker tool is the Zoom Area.
			Tool = ToolType.ZoomArea;

			DoubleBuffered = true;	// reduces flicker
		}

		public void Clear()
		{
			// Clear and release tool cursor images.
			ClearImage();
			for (int index = 0; index < m_ToolCursor.Length; index++)
			{
				if (m_ToolCursor[index] != null)
				{
					m_ToolCursor[index].Clear();
					m_ToolCursor[index] = null;
				}
			}

			// Clear and release Pan tool cursor image.
			if (m_CursorPanning != null)
			{
				m_CursorPanning.Clear();
				m_CursorPanning = null;
			}

			// Clear this control.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion Constructors

		#region Properties

		private float ImageScale
		{
			get { return m_Scale; }
			set
			{
				// Every assignment raises ScaleChanged, including intermediate values while
				// fitting or clamping.
				m_Scale = value;
				OnScaleChanged(m_Scale);
			}
		}

		internal Size ImageSize
		{
			get { return m_ImageFull.Size; }
		}

		internal SizeF ImageSizeCm
		{
			get
			{
				if (m_ImageFull != null)
				{
					// This converts pixels to centimetres using the DPI. For example, 2480 pixels
					// at 300 DPI gives 2480*2.54/300 ≈ 21.0 cm.
					return new SizeF(m_ImageFull.Width*2.54f/m_ImageFull.HorizontalResolution,
						m_ImageFull.Height*2.54f/m_ImageFull.VerticalResolution);
				}
				return new SizeF();
			}
		}

		internal float ZoomScale
		{
			get { return m_Scale; }
			set
			{
				m_Scale = value;
				// A manual zoom resets the position to the origin. CreateImage then clamps it back
				// inside the margins.
				m_ImagePosition.X = 0;
				m_ImagePosition.Y = 0;
				m_ZoomType = Zoom.None;
				OnFitReleased();
				CreateImage();
				Invalidate(false);
			}
		}

		internal int ActionIndex
		{
			get { return m_ActionIndex; }
			set
			{
				m_ActionIndex = value;
				Invalidate(false);
			}
		}

		internal Color EraseColor
		{
			get { return m_EraseColor; }
			set
			{
				m_EraseColor = value;
				Invalidate(false);
			}
		}

		internal Color SelectionColor
		{
			set
			{
				m_SelectionColor = value;
				Invalidate(false);
			}
		}

		protected virtual void OnScaleChanged(float scale)
		{
			if (ScaleChanged != null)
			{
				ScaleChanged(this, new ScaleChangedEventArgs(scale));
			}
		}

		internal SelectionType SelectionType
		{
			get { return m_SelectionType; }
			set
			{
				m_SelectionType = value;
				Invalidate();
				OnSelectionChanged(UndoSelection(), GetToolType(), false);
			}
		}

		internal int GetResolution()
		{
			return (int) m_ImageFull.HorizontalResolution;
		}

		internal Rectangle GetSelection()
		{
			if (String.IsNullOrEmpty(m_TifFileName))
			{
				return new Rectangle();
			}
			// While a new selection is being dragged, the live rectangle is returned. Otherwise
			// the committed one is returned, including during a move.
			if (!Capture || m_Move)
			{
				return m_UndoSelection;
			}
			return Selection();
		}

		internal RectangleF GetSelectionCm()
		{
			if (m_ImageFull == null)
			{
				return new RectangleF();
			}
			Rectangle rectangle = GetSelection();
			// Only horizontal resolution is used for both axes, so the result assumes square
			// pixels.
			float resPerCm = m_ImageFull.HorizontalResolution/2.54f;
			return new RectangleF(rectangle.Left/resPerCm, rectangle.Top/resPerCm, rectangle.Width/resPerCm,
				rectangle.Height/resPerCm);
		}

		internal void SetSelectionCm(RectangleF selectionCm)
		{
			// With no image loaded the factor is 0, so any input becomes an empty selection.
			float resPerCm = (m_ImageFull == null) ? 0 : m_ImageFull.HorizontalResolution/2.54f;
			Rectangle selection = new Rectangle(
				(int) (selectionCm.Left*resPerCm + 0.5f),
				(int) (selectionCm.Top*resPerCm + 0.5f),
				(int) (selectionCm.Width*resPerCm + 0.5f),
				(int) (selectionCm.Height*resPerCm + 0.5f));
			SetSelection(selection);
		}

		internal void SetSelection(Rectangle selection)
		{
			if (!m_UndoSelection.Equals(selection))
			{
				m_UndoSelection = selection;
				Invalidate(false);
				OnSelectionChanged(m_UndoSelection, GetToolType(), false);
			}
		}

		internal void ClearSelection()
		{
			if (!m_UndoSelection.Equals(new Rectangle()))
			{
				m_UndoSelection = new Rectangle();
				Invalidate(false);
				OnSelectionChanged(m_UndoSelection, GetToolType(), false);
			}
		}

		internal BitmapExt.ColorMode ColorMode
		{
			get { return m_ImageColor; }
		}

		#endregion Properties

		#region Operations

		/// <summary>
		/// Skipping the base background paint avoids a second fill, because OnPaint fills the whole
		/// client area itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// 	Empty - needed to avoid refresh but adds flicker
		}

		protected override void OnPaint(PaintEventArgs eventArgs)
		{
			using (SolidBrush background = new SolidBrush(BackColor))
			{
				eventArgs.Graphics.FillRectangle(background, 0, 0, Width, Height);
			}

			// Paint the image
			if (m_ImageFull != null)
			{
				// Above 100%, nearest neighbour keeps image pixels as sharp blocks that line up
				// with the snapped selection.
				eventArgs.Graphics.InterpolationMode = (ImageScale > 1 ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic);

				eventArgs.Graphics.DrawImage(m_ImageFull,
					new Rectangle(
						m_ImagePosition.X + (int) (ImageScale/2),
						m_ImagePosition.Y + (int) (ImageScale/2),
						m_ImageWidth, m_ImageHeight),
					new Rectangle(Point.Empty, m_ImageFull.Size),
					GraphicsUnit.Pixel);

				// A committed or preset selection takes priority. The live drag rectangle is only
				// painted when there is none.
				if (!PaintSelection(eventArgs.Graphics, UndoSelection()))
				{
					PaintSelection(eventArgs.Graphics, Selection());
				}
			}

			// Paint the zoom area
			if (m_ActualTool == ToolType.ZoomArea)
			{
				Rectangle zoomAreaRect = GetZoomAreaRect();
				if (0 < zoomAreaRect.Width && 0 < zoomAreaRect.Height)
				{
					using (SolidBrush brush = new SolidBrush(ColorZoomAreaBackground))
					{
						eventArgs.Graphics.FillRectangle(brush, zoomAreaRect);
					}
					using (Pen pen = new Pen(ColorZoomAreaBorder, ZoomAreaBorderThickness))
					{
						eventArgs.Graphics.DrawRectangle(pen, zoomAreaRect);
					}
				}
			}
		}

		private bool PaintSelection(Graphics graphics, Rectangle selection)
		{
			if (0 >= selection.Width || 0 >= selection.Height)
			{
				return false;
			}

			// Image-pixel selection edges are mapped to screen pixels with rounding, and 1 is
			// taken off width and height so the outline sits on the last covered pixel. At scale
			// 2, image rect (10,10,5,5) becomes screen (20,20,9,9) before the offset. The
			// mouse-down hit test repeats this mapping, so the two must stay in step.
			int left = (int) (selection.X*ImageScale + 0.5f);
			int top = (int) (selection.Y*ImageScale + 0.5f);
			//not sure what the following adjustments do to drawings - image seems flush from right
			selection = new Rectangle(
				left, top,
				(int) (selection.Right*ImageScale - left + 0.5f) - 1,
				(int) (selection.Bottom*ImageScale - top + 0.5f) - 1);
			selection.Offset(m_ImagePosition);

			SelectionChangedEventArgs.Tool toolType = GetToolType();
			const int alpha = 50;
			int r = m_EraseColor.R;
			int g = m_EraseColor.G;
			int b = m_EraseColor.B;
			switch (toolType)
			{
				case SelectionChangedEventArgs.Tool.Crop:
					DrawOutside(graphics, selection, Color.FromArgb(alpha, 0, 0, 0), m_SelectionColor);
					break;
				case SelectionChangedEventArgs.Tool.BlankInside:
					// Blank previews tint with the erase colour at alpha 200. Crop darkens the
					// outside at alpha 50.
					DrawInside(graphics, selection, Color.FromArgb(alpha*4, r, g, b), m_SelectionColor);
					break;
				case SelectionChangedEventArgs.Tool.BlankOutside:
					DrawOutside(graphics, selection, Color.FromArgb(alpha*4, r, g, b), m_SelectionColor);
					break;
			}

			return true;
		}

		private void DrawOutside(Graphics graphics, Rectangle selection, Color outside, Color border)
		{
			// Create an explicit rectangle for the image
			Size imageSize = new Size((int) (ImageScale*m_ImageFull.Width), (int) (ImageScale*m_ImageFull.Height));
			Rectangle imageRectangle = new Rectangle(m_ImagePosition, imageSize);

			// Create a Region based on the image rectangle
			Region imageRegion = new Region(imageRectangle);

			// Create the selection rectangle
			Rectangle selectionRectangle = selection;

			// Create the pen for the selection
			Pen selectionPen;
			// With a red border the fill region is shrunk by one pixel and a 1 pixel pen is used.
			// Other colours get a 2 pixel pen on the unshrunk rectangle.
			if (border == Color.Red)	// not sure why drawling does one pixel more on the left and top (selection.Left = selection.X - 1)
			{							// and why Width = selection.Width + 2
				selectionRectangle.Inflate(-1, -1);
				selectionPen = new Pen(border, 1);
			}
			else
			{
				selectionPen = new Pen(border, 2);
			}

			// Exclude the selection from the image region - leaving the area around the selection
			imageRegion.Exclude(selectionRectangle);

			// Limit the drawing area to the region outside the selection
			graphics.Clip = imageRegion;//always CombineMode.Replace

			// fill the border with semi-transparent color
			SolidBrush brush = new SolidBrush(outside);
			graphics.FillRectangle(brush, imageRectangle);
			brush.Dispose();

			// Remove the clipping (otherwise subsequent painting is restricted)
			graphics.ResetClip();

			// Draw the selection outline
			graphics.DrawRectangle(selectionPen, selectionRectangle);
			selectionPen.Dispose();
		}

		private void DrawInside(Graphics graphics, Rectangle selection, Color inside, Color border)
		{
			Rectangle selectionRectangle = selection;

			// Semi-transparent fill
			SolidBrush brush = new SolidBrush(inside);
			graphics.FillRectangle(brush, selectionRectangle);
			brush.Dispose();

			// Draw the selection outline
			Pen selectionPen = new Pen(border);
			graphics.DrawRectangle(selectionPen, selectionRectangle);
			selectionPen.Dispose();
		}

		void ImageCleaner_MouseWheel(object sender, MouseEventArgs e)
		{
			if (Enabled && MouseWheel != null)
			{
				MouseWheel(sender, new MouseEventArgs(MouseButtons.None, 0, 0, 0, e.Delta));
			}
		}

		internal void SetZoomType(Zoom zoomType)
		{
			// Zoom.None and Zoom.FontSize are ignored here. Fit mode is left through ZoomScale or
			// an area zoom.
			if (m_ZoomType != zoomType)
			{
				switch (zoomType)
				{
					case Zoom.None:
						break;
					case Zoom.FontSize:
						break;
					case Zoom.Fit:		// windows fit
						m_ZoomType = zoomType;
						CreateImage();
						Invalidate(false);
						break;
					case Zoom.FitHorizontal:
						m_ZoomType = zoomType;
						m_ImagePosition.X = 10;
						CreateImage();
						Invalidate(false);
						break;
					case Zoom.FitVertical:
						m_ZoomType = zoomType;
						m_ImagePosition.Y = 10;
						CreateImage();
						Invalidate(false);
						break;
					case Zoom.ScanResolution:		// actual size
						m_ZoomType = zoomType;
						// Actual size resets only the vertical position. CreateImage then clamps X
						// inside the margins.
						m_ImagePosition.Y = 10;
						ImageScale = 1;
						CreateImage();
						Invalidate(false);
						break;
				}
			}
		}

		// Loads a file into this control.
		internal void ReloadImage(string fileName)
		{
			m_TifFileName = fileName;
			// m_OriginalImage and m_ImageFull can be the same bitmap. The original is only
			// disposed when it is a separate object, so the shared bitmap is disposed once,
			// through m_ImageFull.
			if (m_OriginalImage != null && m_OriginalImage != m_ImageFull)
			{
				m_OriginalImage.Dispose();
			}
			if (m_ImageFull != null)
			{
				m_ImageFull.Dispose();
			}
			m_OriginalImage = m_ImageFull = null;

			Tiff tiff = new Tiff(m_TifFileName);
			m_OriginalImage = m_ImageFull = tiff.Bitmap;
			m_ImageColor = tiff.ColorMode;

			// Loading resets the selection
			m_UndoSelection = new Rectangle();
			Invalidate();
			Update();
		}

		// Sets this control to display a new image
		internal void SetImage(String fileName, Bitmap bitmap, BitmapExt.ColorMode imageColor, Rectangle selection)
		{
			bool reCreate = false;

			m_UndoSelection = selection;

			// The file name may have changed.  The image file name will change when auto loading images from
			// BBox file when switching between sides of a sheet.

			// If the file name has not changed and the colour mode is the same we just dispose of the bitmap 
			// and leave the excisting image in place.

			if ((m_TifFileName == fileName) && (m_ImageColor == imageColor))
			{
				// Image has not changed and use existing image loaded in memory
				// Dispose of bitmap parameter
				if (bitmap != null)
				{
					bitmap.Dispose();
				}
			}
			else
			{
				m_TifFileName = fileName;
				reCreate = true;

				// The same ownership rule as ReloadImage applies here. The bitmap passed in
				// becomes both the original and the displayed image, and this control takes
				// ownership of it.
				if (m_OriginalImage != null && m_OriginalImage != m_ImageFull)
				{
					m_OriginalImage.Dispose();
				}
				if (m_ImageFull != null)
				{
					m_ImageFull.Dispose();
				}

				// Save the image passed as a parameter
				m_OriginalImage = m_ImageFull = bitmap;

				// Save the colour mode passed as a parameter
				m_ImageColor = imageColor;
			}

			if (reCreate)
			{
				CreateImage();

				// ScrollPosition isnt reset to 0,0 automatically when the scrollbar disappears
				switch (m_ZoomType)
				{
					case Zoom.FitHorizontal:
						m_ImagePosition.X = 10;
						break;
					case Zoom.FitVertical:
						m_ImagePosition.Y = 10;
						break;
				}
				Invalidate(false);
			}
		}

		// Clears the image
		internal void ClearImage()
		{
			// Clear the file name
			if (!String.IsNullOrEmpty(m_TifFileName))
			{
				m_TifFileName = String.Empty;
			}

			// Release the bitmaps
			if ((m_OriginalImage != null) && (m_OriginalImage != m_ImageFull))
			{
				m_OriginalImage.Dispose();
			}
			if (m_ImageFull != null)
			{
				m_ImageFull.Dispose();
			}

			// Clear the reference to the bitmaps
			m_OriginalImage = m_ImageFull = null;

			// Repaint this control
			Invalidate(false);
		}

		// Creates a new image with cleaning applied
		internal void ImageProcessing(int brightness, int dropOut, int hThickening, int vThickening)
		{
			// Do the Cleaning
			Bitmap cleanedImage = m_OriginalImage.ToPixelFormat(PixelFormat.Format1bppIndexed, 255 - brightness,
				(BitmapExt.ColorDropOut) dropOut);

			// Do the thickening
			if (hThickening != 0 || vThickening != 0)
			{
				Bitmap thickenedImage = cleanedImage.Thicken(hThickening, vThickening, m_OriginalImage);
				// ToPixelFormat or Thicken may return the input object itself. Replace is only
				// used when the cleaned bitmap is a separate object, so m_OriginalImage is never
				// disposed here.
				if (cleanedImage != m_OriginalImage)
				{
					BitmapExt.Replace(ref cleanedImage, thickenedImage);
				}
				else if (cleanedImage != thickenedImage)
				{
					cleanedImage = thickenedImage;
				}
			}

			// Free the existing image
			if (m_ImageFull != null)
			{
				// The previous preview is freed unless it is the original, which must stay for
				// later passes.
				if (m_ImageFull != m_OriginalImage)
				{
					m_ImageFull.Dispose();
				}
			}

			// Set the current image
			m_ImageFull = cleanedImage;
			// After processing the preview is always 1 bpp, so the colour mode is set to
			// BlackWhite no matter what the source was.
			m_ImageColor = BitmapExt.ColorMode.BlackWhite;

			// Display new image
			Invalidate();
			Update();
		}

		// Creates a new image
		private void CreateImage()
		{
			if (m_ImageFull == null)
			{
				return;
			}

			int imageWidth = m_ImageFull.Width;
			int imageHeight = m_ImageFull.Height;
			float widthRatio = (Width - 20.0f)/(imageWidth);	// Margins -- try 10 all around
			float heightRatio = (Height - 20.0f)/(imageHeight);
			int scaledWidth, scaledHeight;

			switch (m_ZoomType)
			{
				case Zoom.Fit:		// windows fit
					ImageScale = (widthRatio < heightRatio) ? widthRatio : heightRatio;
					break;
				case Zoom.FitHorizontal:
					ImageScale = widthRatio;
					break;
				case Zoom.FitVertical:
					ImageScale = heightRatio;
					break;
			}

			// Limit the scale to 5%-400%
			if (ImageScale < 0.05f)	// 5%
			{
				ImageScale = 0.05f;
			}
			else if (ImageScale > 4.0f)	// 400%
			{
				ImageScale = 4.0f;
			}

			scaledWidth = (int) (ImageScale*imageWidth);
			scaledHeight = (int) (ImageScale*imageHeight);

			m_ImageWidth = scaledWidth;
			m_ImageHeight = scaledHeight;

			switch (m_ZoomType)
			{
				case Zoom.Fit:
					// The scaled image is centred inside the 10 pixel margins. For example, a
					// 620x400 window with a 500x300 scaled image gives X = 10+(600-500)/2 = 60 and
					// Y = 10+(380-300)/2 = 50.
					m_ImagePosition.X = 10 + (Width - 20 - scaledWidth)/2;
					m_ImagePosition.Y = 10 + (Height - 20 - scaledHeight)/2;
					break;
				case Zoom.FitHorizontal:
					m_ImagePosition.X = 10 + (Width - 20 - scaledWidth)/2;
					// In FitHorizontal the vertical position is only centred when the image is
					// shorter than the window. Otherwise the current scroll position is kept.
					if (Height - 20 > scaledHeight)
					{
						m_ImagePosition.Y = 10 + (Height - 20 - scaledHeight)/2;
					}
					break;
				case Zoom.FitVertical:
					if (Width - 20 > scaledWidth)
					{
						m_ImagePosition.X = 10 + (Width - 20 - scaledWidth)/2;
					}
					m_ImagePosition.Y = 10 + (Height - 20 - scaledHeight)/2;
					break;
			}

			KeepImageInWindow();
		}

		private void KeepImageInWindow()
		{
			// The right edge may not come further in than a 10 pixel margin, and the left edge may
			// not go past 10. When the image is narrower than the window, min is above 10, so the
			// second check wins and the image is pinned at 10.
			int min = -(m_ImageWidth - Width + 10);
			if (min > m_ImagePosition.X)
			{
				m_ImagePosition.X = min;
			}
			if (10 < m_ImagePosition.X)
			{
				m_ImagePosition.X = 10;
			}

			min = -(m_ImageHeight - Height + 10);
			if (min > m_ImagePosition.Y)
			{
				m_ImagePosition.Y = min;
			}
			if (10 < m_ImagePosition.Y)
			{
				m_ImagePosition.Y = 10;
			}
		}

		internal ToolType Tool
		{
			get { return m_SelectedTool; }
			set
			{
				m_SelectedTool = value;
				SetActualTool(m_SelectedTool);
			}
		}

		internal bool EraseAuto
		{
			set { m_EraseAuto = value; }
		}

		private void ImageCleaner_Resize(object sender, EventArgs e)
		{
			if (Zoom.None == m_ZoomType)
			{
				// Do nothing.
			}
			else	// Re-create the image
			{
				CreateImage();
				Invalidate(false);
			}
		}

		internal void CtrlDown()
		{
			if (!Capture)
			{
				ChangeTool(1, 0);
			}
		}

		internal void CtrlUp()
		{
			if (!Capture)
			{
				ChangeTool(-1, 0);
			}
		}

		internal void ShiftDown()
		{
			if (!Capture)
			{
				ChangeTool(0, 1);
			}
		}

		internal void ShiftUp()
		{
			if (!Capture)
			{
				ChangeTool(0, -1);
			}
		}

		private void SetActualTool(ToolType actualTool)
		{
			m_ActualTool = actualTool;
			SetPickerCursor();
			timerPickColor.Stop();
		}

		private void SetPickerCursor()
		{
			Cursor = m_ToolCursor[(int) m_ActualTool].Cursor;
		}

		private void ChangeTool(int ctrlDown, int shiftDown)
		{
			// Tool changes are ignored while the mouse is captured, so a drag keeps the tool it
			// started with. A key released during the drag does not update m_CtrlDown or
			// m_ShiftDown.
			if (!Capture)
			{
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
				// Ctrl counts as 1 and Shift as 2, so their sum picks the temporary tool. Ctrl
				// alone gives Pan, Shift alone gives ZoomArea, and both give PickColor. With
				// neither held, the sum is 0 and the selected tool comes back.
				switch (m_CtrlDown + m_ShiftDown)
				{
					case 1 + 2:
						actualTool = ToolType.PickColor;
						break;
					case 2:
						actualTool = ToolType.ZoomArea;
						break;
					case 1:
						actualTool = ToolType.Pan;
						break;
				}
				SetActualTool(actualTool);
			}
		}

		private void ImageCleaner_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left == e.Button && m_ImageFull != null)
			{
				switch (m_ActualTool)
				{
					case ToolType.Pan:
						Capture = true;								// Mouse capture
						m_MoveImagePosition = m_ImagePosition;		// Image's current position
						m_MoveMousePosition = e.Location;			// Mouses current position
						Cursor = m_CursorPanning.Cursor;
						break;
					case ToolType.ZoomArea:
						Capture = true;						// Mouse capture
						m_Start = e.Location;				// Dragging
						m_ZoomAreaSize = new Size(0, 0);	// Size of the draggable area for zooming
						break;
					case ToolType.Select:
						// Return if automatically selected.
						if (SelectionType != SelectionType.None)
						{
							break;
						}

						// Determine if the mouse is inside the selection
						Rectangle rect = m_UndoSelection;
						if (0 < rect.Width && 0 < rect.Height)
						{
							int left = (int) (rect.X*ImageScale + 0.5f);
							int top = (int) (rect.Y*ImageScale + 0.5f);
							rect = new Rectangle(
								left, top,
								(int) (rect.Right*ImageScale - left + 0.5f) - 1,
								(int) (rect.Bottom*ImageScale - top + 0.5f) - 1);
							rect.Offset(m_ImagePosition);
						}

						if ((rect.Left <= e.Location.X)
							&& (e.Location.X <= rect.Right)
							&& (rect.Top <= e.Location.Y)
							&& (e.Location.Y <= rect.Bottom))
						{
							// Mouse is inside the selection, indicate we are moving a selection
							m_Move = true;										// Move the selection
							m_StartMove = m_UndoSelection.Location;				//Original Location of the selection
							Capture = true;
							m_Start = e.Location;						// Dragging tracking
						}
						else
						{
							// Mouse is not inside the selection
							Capture = true;
							// Starting a new selection clears the committed one at once, so only
							// the live rectangle is painted.
							m_Start = e.Location;						// Tracks mouse while dragging
							m_SelectionArea = new Rectangle();			// Invalidate selection area during dragging
							m_UndoSelection = new Rectangle();			// Undo last selection to keep visually updating while dragging
							Invalidate(false);
							OnSelectionStarted(CursorImageLocation(e.Location));
						}
						break;
					case ToolType.PickColor:
						OnColorSelected(CursorImageLocation(e.Location), true);
						break;
				}
			}
		}

		// Returns the image coordinates given a mouse location
		private Point CursorImageLocation(Point location)
		{
			location.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
			// This converts window pixels to image pixels, rounded to the nearest pixel. At scale
			// 0.5 and image position (10,10), a mouse at (31,31) gives (21/0.5+0.5) = 42 in both
			// axes. The result can be negative or past the image size, and callers range-check it.
			int x = (int) (location.X/ImageScale + 0.5f);
			int y = (int) (location.Y/ImageScale + 0.5f);
			return new Point(x, y);
		}

		private void ImageCleaner_MouseMove(object sender, MouseEventArgs e)
		{
			if (!Capture)
			{
				// The Ctrl state is checked again on every uncaptured move. This drops the Pan
				// override if the key-up happened while the control could not see it.
				if (131072 != (131072 & (int) ModifierKeys)) // 131072 is the CTRL key.
				{
					CtrlUp();
				}

				OnColorChanged(CursorImageLocation(e.Location), true);
				return;
			}
			if (MouseButtons.Left == e.Button)	// when we move around and the left button no longer registers a click
			{
				switch (m_ActualTool)
				{
					case ToolType.Pan:
						m_ImagePosition = m_MoveImagePosition;											// offset before change
						m_ImagePosition.Offset(e.Location);												// Offset with e.Location
						m_ImagePosition.Offset(-m_MoveMousePosition.X, -m_MoveMousePosition.Y);			// Offset with -m_MoveMousePosition
						KeepImageInWindow();
						Invalidate(false);
						break;
					case ToolType.ZoomArea:
						m_ZoomAreaSize = new Size(e.Location.X - m_Start.X, e.Location.Y - m_Start.Y);
						Invalidate(false);
						Update();
						break;
					case ToolType.Select:
						if (m_Move)
						{
							// Move the selection when dragging after mouse down on selection
							MoveRectangle(e.Location);
							OnSelectionChanging(m_UndoSelection);
						}
						else
						{
							// Create a new selection when dragging after mouse down on the image
							m_SelectionArea = new Rectangle(m_Start,
								new Size(e.Location.X - m_Start.X, e.Location.Y - m_Start.Y));
							// Convert the invisible selection to a visible selection (Fits it onto the image)
							m_SelectionArea = GetSelectionRect();
							Invalidate(false);
							Update();
							Rectangle selection = Selection();
							if (0 < selection.Width && 0 < selection.Height)
							{
								OnSelectionChanging(selection);
							}
						}
						break;
				}
			}
		}

		private void MoveRectangle(Point location)
		{
			// Move selection
			m_UndoSelection.X = m_StartMove.X + (int) ((location.X - m_Start.X)/m_Scale);
			m_UndoSelection.Y = m_StartMove.Y + (int) ((location.Y - m_Start.Y)/m_Scale);
			Invalidate(false);
		}

		private void ImageCleaner_MouseUp(object sender, MouseEventArgs e)
		{
			// Call right-click handler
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
						Rectangle zoomAreaRect = GetZoomAreaRect();
						// A drag smaller than 4 pixels in both directions counts as a plain click
						// and raises Clicked instead of zooming. A drag that is thin in only one
						// direction still zooms.
						if (4 > zoomAreaRect.Width && 4 > zoomAreaRect.Height)	// allow 4 pixel error when trying to click not drag
						{
							Capture = false;
							OnClicked();
						}
						else
						{
							// Create new zoom area
							// First get location of zoomArea on the screen
							zoomAreaRect.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
							// Fit the zoom area in the forms windows
							zoomAreaRect.X = (int) (zoomAreaRect.X/ImageScale + 0.5f);
							zoomAreaRect.Y = (int) (zoomAreaRect.Y/ImageScale + 0.5f);
							zoomAreaRect.Width = (int) (zoomAreaRect.Width/ImageScale + 0.5f);
							zoomAreaRect.Height = (int) (zoomAreaRect.Height/ImageScale + 0.5f);
							Capture = false;
							// Calculate scale
							float widthRatio = (Width - 20.0f)/zoomAreaRect.Width;
							float heightRatio = (Height - 20.0f)/zoomAreaRect.Height;
							ImageScale = (widthRatio < heightRatio) ? widthRatio : heightRatio;
							if (ImageScale > 4f)	// 400% instead of 10
							{
								ImageScale = 4.0f;
							}
							// Calculate image position
							m_ImagePosition.X = -(int) (zoomAreaRect.X*ImageScale + 0.5) + 10;
							m_ImagePosition.Y = -(int) (zoomAreaRect.Y*ImageScale + 0.5) + 10;
							// Switching to Zoom.None keeps the computed scale, because CreateImage
							// only recomputes the scale for the fit modes. It also stops resizing
							// from refitting the image.
							m_ZoomType = Zoom.None;
							OnFitReleased();
							CreateImage();
							Invalidate(false);
						}
						break;
					case ToolType.Select:
						bool moved = m_Move;
						if (!m_Move)
						{
							Rectangle mouseSelection = Selection();
							// A zero-size drag keeps the previous selection. Since MouseDown
							// already cleared it, the selection stays empty.
							if (0 < mouseSelection.Width && 0 < mouseSelection.Height)
							{
								m_UndoSelection = mouseSelection;
							}
						}
						Capture = false;
						// Move and draw both end here. The moved flag lets handlers tell the two
						// apart.
						OnSelectionChanged(m_UndoSelection, GetToolType(), moved);
						break;
					default:
						Capture = false;
						break;
				}
			}
		}

		private SelectionChangedEventArgs.Tool GetToolType()
		{
			// 0 maps to Crop and 2 to BlankOutside. Every other index, including out-of-range
			// values, maps to BlankInside.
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

		private void OnSelectionStarted(Point location)	// auto preview on selection
		{
			if (SelectionChanged != null)
			{
				// With automatic erase, the colour under the start point becomes the erase colour
				// before the preview is cleared.
				if (m_EraseAuto)
				{
					// Update mouse-based color tracking
					OnColorChanged(location, false);
					// Force color tracker to update
					OnColorSelected(location, false);
				}

				// Clear preview
				OnSelectionChanged(new Rectangle(), GetToolType(), false);
			}
		}

		private void OnSelectionChanged(Rectangle selection, SelectionChangedEventArgs.Tool toolType, bool moved)
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(this, new SelectionChangedEventArgs(selection, toolType, moved));
				// The tool cursor is put back after handlers run, because they may have changed
				// it.
				Cursor = m_ToolCursor[(int) m_ActualTool].Cursor;
			}
		}

		private void OnSelectionChanging(Rectangle selection)
		{
			if (SelectionChanging != null)
			{
				SelectionChanging(this, new SelectionChangingEventArgs(selection));
			}
		}

		private void OnRightClicked(Point location)	// for storage and export tool
		{
			if (RightClicked != null)
			{
				RightClicked(this, new RightClickedEventArgs(location));
			}
		}

		protected override void WndProc(ref Message message)
		{
			// When capture is lost, for any reason including release in MouseUp, drag state is
			// reset. This covers drags cut off by another window.
			if (WM_CAPTURECHANGED == message.Msg)
			{
				switch (m_ActualTool)
				{
					case ToolType.Pan:
						Cursor = m_ToolCursor[(int) ToolType.Pan].Cursor;
						break;
					case ToolType.ZoomArea:
						m_ZoomAreaSize = new Size(0, 0);
						Invalidate(false);
						break;
					case ToolType.Select:
						m_Move = false;
						m_SelectionArea = new Rectangle();
						Invalidate(false);
						break;
				}
			}
			base.WndProc(ref message);
		}

		protected virtual void OnClicked()
		{
			if (Clicked != null)
			{
				Clicked(this, new EventArgs());
			}
		}

		protected virtual void OnFitReleased()
		{
			if (FitReleased != null)
			{
				FitReleased(this, new EventArgs());
			}
		}

		protected virtual void OnColorSelected(Point location, bool raiseIfOutsideImage)
		{
			if (ColorSelected != null)
			{
				if (m_ImageFull != null && 0 <= location.X && location.X < m_ImageFull.Width && 0 <= location.Y
					&& location.Y < m_ImageFull.Height)
				{
					// Tells Storage Location Thumbnail view the new erase color
					m_EraseColor = m_ImageFull.GetPixel(location.X, location.Y);
					Invalidate(false);
					ColorSelected(this, new ColorChangedEventArgs(m_ImageColor, m_EraseColor));
				}
				else if (raiseIfOutsideImage)
				{
					// A fully transparent colour tells handlers that the point lies outside the
					// image.
					ColorSelected(this, new ColorChangedEventArgs(m_ImageColor, Color.FromArgb(0, 0, 0, 0)));
				}
			}
		}

		protected virtual void OnColorChanged(Point location, bool raiseIfOutsideImage)
		{
			if (ColorChanged != null)
			{
				if (m_ImageFull != null && 0 <= location.X && location.X < m_ImageFull.Width && 0 <= location.Y
					&& location.Y < m_ImageFull.Height)
				{
					ColorChanged(this, new ColorChangedEventArgs(m_ImageColor, m_ImageFull.GetPixel(location.X, location.Y)));
					// Restarting the timer on every in-image move delays the outside-check tick
					// until 250 ms after the last move.
					timerPickColor.Stop();
					timerPickColor.Start();
				}
				else if (raiseIfOutsideImage)
				{
					ColorChanged(this, new ColorChangedEventArgs(m_ImageColor, Color.FromArgb(0, 0, 0, 0)));
				}
			}
		}

		private void timerPickColor_Tick(object sender, EventArgs e)
		{
			timerPickColor.Stop();

			// The cursor is polled because MouseMove stops once the pointer leaves the control.
			// Leaving is reported as a fully transparent colour, and the timer keeps polling while
			// the pointer stays inside.
			Point location = Cursor.Position;
			location = PointToClient(location);
			if (location.X < 0 || Width <= location.X || location.Y < 0 || Height <= location.Y)
			{
				// Mouse is outside this control.

				if (ColorChanged != null)
				{
					ColorChanged(this, new ColorChangedEventArgs(m_ImageColor, Color.FromArgb(0, 0, 0, 0)));
				}
			}
			else
			{
				// Mouse is again on this control.
				timerPickColor.Start();
			}
		}

		private Rectangle GetZoomAreaRect()
		{
			return NormalizedRect(new Rectangle(m_Start, m_ZoomAreaSize));
		}

		// Converts the "invisible" selection rectangle into a "visible" selection rectangle.
		//     We do this so that we can limit the selection to a part of the image 
		//     that is visible on the form at the current zoom factor (ImageScale).
		//
		// We re-calculate the selection to be limited to the part of the image that is visible
		// on the form at the time that mouse is released.  This is so if you trying to select 
		// an area of the image that is bigger than what will fit on the form, the selection will 
		// be limited to the size of the form.
		private Rectangle GetSelectionRect()
		{
			Rectangle selection = NormalizedRect(m_SelectionArea);
			if (0 < selection.Width && 0 < selection.Height)
			{
				if (1f < ImageScale)
				{
					selection.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
					int left = (int) (selection.X/ImageScale + 0.5f);
					int top = (int) (selection.Y/ImageScale + 0.5f);
					// Above 100% each image pixel covers several screen pixels. This snaps the
					// dragged rectangle to whole image-pixel boundaries so the preview matches
					// what Selection() reports. At or below 100% the rectangle is left as dragged.
					selection = new Rectangle(
						(int) (left*ImageScale), (int) (top*ImageScale),
						(int) ((int) ((selection.Right + 1)/ImageScale - left + 0.5f)*ImageScale) - 1,
						(int) ((int) ((selection.Bottom + 1)/ImageScale - top + 0.5f)*ImageScale) - 1);
					selection.Offset(m_ImagePosition);
				}
			}
			return selection;
		}

		private Rectangle UndoSelection()
		{
			if (m_ImageFull == null)
			{
				return new Rectangle();
			}
			// Preset page areas are computed from the current image size each time, so they follow
			// the size of the cleaned or loaded image.
			switch (SelectionType)
			{
				case SelectionType.None:
					return m_UndoSelection;	// manual selection
				case SelectionType.FullPage:
					return new Rectangle(new Point(0, 0), m_ImageFull.Size);
				case SelectionType.PageHalfTop:
					return new Rectangle(0, 0, m_ImageFull.Width, m_ImageFull.Height/2);
				case SelectionType.PageHalfBottom:
					// The bottom half starts at Height - Height/2, so an odd height leaves the
					// middle row out of both halves. For a height of 101, the top half is rows
					// 0–49 and the bottom half starts at 51 with height 50.
					return new Rectangle(0, m_ImageFull.Height - m_ImageFull.Height/2,
						m_ImageFull.Width, m_ImageFull.Height/2);
				default:
					// Any SelectionType value not listed here throws, including one used during
					// painting.
					throw new Exception("Zone type not set.");
			}
		}

		private Rectangle Selection()
		{
			Rectangle selection = GetSelectionRect();
			selection.Offset(-m_ImagePosition.X, -m_ImagePosition.Y);
			if (0 < selection.Width && 0 < selection.Height)
			{
				// This turns the snapped screen rectangle back into image pixels. Right and Bottom
				// get +1 so the last screen pixel under the mouse is included. At scale 1 and
				// offset 0, screen (5,5,10,10) gives image (5,5,11,11).
				int left = (int) (selection.X/ImageScale + 0.5f);
				int top = (int) (selection.Y/ImageScale + 0.5f);
				selection = new Rectangle(
					left, top,
					(int) ((selection.Right + 1)/ImageScale - left + 0.5f),
					(int) ((selection.Bottom + 1)/ImageScale - top + 0.5f));
			}
			return selection;
		}

		// Normalizes a rectangle - corrects negative width and height by shifting origin of rectangle
		private Rectangle NormalizedRect(Rectangle rectangle)
		{
			if (0 > rectangle.Width)
			{
				// A rectangle dragged up or left is flipped to positive size. For example,
				// (50,50,-20,-10) becomes (30,40,20,10).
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Initialize Component
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerPickColor = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timerPickColor
			// 
			this.timerPickColor.Interval = 250;
			this.timerPickColor.Tick += new System.EventHandler(this.timerPickColor_Tick);
			// 
			// ImageCleaner
			// 
			this.Cursor = System.Windows.Forms.Cursors.Cross;
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageCleaner_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageCleaner_MouseDown);
			this.Resize += new System.EventHandler(this.ImageCleaner_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageCleaner_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion Operations
	}
}
