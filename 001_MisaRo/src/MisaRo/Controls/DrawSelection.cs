using System;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Controls
{
	/// <summary>
	/// Page viewer on which the operator draws the zone a rule reads or the clip it cuts. It is an
	/// ImageCleaner with the select tool chosen, that gives its selection in pixels and in
	/// centimetres and reports changes through RectangleChanged and RectangleChanging.
	/// </summary>
	public class DrawSelection : ImageCleaner
	{
		/// <summary>Raised when a drawn, moved or set selection is finished.</summary>
		public event EventHandler RectangleChanged;
		/// <summary>Raised while the selection is dragged.</summary>
		public event EventHandler RectangleChanging;

		private bool m_Loading;
		private int m_ScrollWheelStep = 2;

		public DrawSelection()
		{
			Tool = ToolType.Select;
			// Loading an image sets the type and the selection one after the other; only the
			// finished state is of interest, so events are held back meanwhile.
			SelectionChanged += delegate
			{
				if (!m_Loading && null != RectangleChanged) RectangleChanged(this, EventArgs.Empty);
			};
			SelectionChanging += delegate
			{
				if (!m_Loading && null != RectangleChanging) RectangleChanging(this, EventArgs.Empty);
			};
			MouseWheel += DrawSelection_MouseWheel;
		}

		/// <summary>
		/// Shows the image with a selection given in centimetres. A width or height above 0 is the
		/// page size the selection was drawn on: the selection then keeps its distance from the
		/// right or bottom edge, e.g. X 15 cm drawn on a 21 cm page becomes 16 cm on a 22 cm page.
		/// </summary>
		internal void SetImage(string fileName, SelectionType selectionType, float width, float height, RectangleF selectionCm)
		{
			m_Loading = true;
			try
			{
				Load(fileName, new Rectangle());
				SelectionType = selectionType;
				if (0 < width) selectionCm.X += ImageSizeCm.Width - width;
				if (0 < height) selectionCm.Y += ImageSizeCm.Height - height;
				SetSelectionCm(selectionCm);
			}
			finally
			{
				m_Loading = false;
			}
		}

		/// <summary>Shows the image with a drawn selection given in pixels.</summary>
		internal void SetImage(string fileName, Rectangle selectionPx)
		{
			m_Loading = true;
			try
			{
				SelectionType = SelectionType.Rectangle;
				Load(fileName, selectionPx);
			}
			finally
			{
				m_Loading = false;
			}
		}

		private void Load(string fileName, Rectangle selectionPx)
		{
			Tiff tiff = new Tiff(fileName);
			SetImage(fileName, tiff.Bitmap, tiff.ColorMode, selectionPx);
		}

		/// <summary>True while an image is shown, so that a selection on it has coordinates.</summary>
		internal bool Clip
		{
			get { return 0 < ImageSizeCm.Width; }
		}

		/// <summary>The selection in pixels of the image.</summary>
		internal Rectangle ClipCoordinatesRectangle
		{
			get { return GetSelection(); }
		}

		/// <summary>The selection in centimetres.</summary>
		internal RectangleF ClipCoordinatesRectangleCm
		{
			get { return GetSelectionCm(); }
		}

		/// <summary>Same rule as a stored clip: at least 10 by 10 pixels, and partly on the image.</summary>
		internal bool IsRectangleValid()
		{
			return Clip && CbEditDocument.IsRectangleValid(new ClipCoordinates(ImageSize, GetResolution(), GetSelection()));
		}

		/// <summary>Without selection the operator can only zoom and pan.</summary>
		internal bool AllowSelection
		{
			set { Tool = value ? ToolType.Select : ToolType.ZoomArea; }
		}

		/// <summary>Screen pixels by which one wheel notch grows or shrinks the drawn selection.</summary>
		internal int ScrollWheelStep
		{
			set { m_ScrollWheelStep = value; }
		}

		private void DrawSelection_MouseWheel(object sender, MouseEventArgs e)
		{
			Rectangle selection = GetSelection();
			if (SelectionType.Rectangle != SelectionType || 0 >= selection.Width || 0 >= selection.Height || 0 == e.Delta) return;
			int step = Math.Max(1, (int)(m_ScrollWheelStep / ZoomScale + 0.5f)) * Math.Sign(e.Delta);
			selection.Inflate(step, step);
			if (0 < selection.Width && 0 < selection.Height) SetSelection(selection);
		}
	}
}
