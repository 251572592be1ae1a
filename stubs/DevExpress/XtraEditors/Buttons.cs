// Stands in for DevExpress.XtraEditors LabelControl, SimpleButton and DropDownButton, on the
// System.Windows.Forms Label and Button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class LabelControl : Label
	{
		private BorderStyles m_BorderStyle = BorderStyles.Default;
		private LabelAutoSizeMode m_AutoSizeMode = LabelAutoSizeMode.Default;

		public LabelControl()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { ApplyAppearance(); };
			AutoSize = true;
			BackColor = Color.Transparent;
		}

		public AppearanceObject Appearance { get; private set; }

		/// <summary>Default and Horizontal size the label to its text, Vertical only its height, None leaves the size as set.</summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_AutoSizeMode; }
			set
			{
				m_AutoSizeMode = value;
				AutoSize = LabelAutoSizeMode.Default == value || LabelAutoSizeMode.Horizontal == value;
				FitHeight();
			}
		}

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; Invalidate(); }
		}

		private void ApplyAppearance()
		{
			Appearance.ApplyTo(this);
			TextAlign = Appearance.Alignment(TextAlign);
			Invalidate();
		}

		private void FitHeight()
		{
			if (LabelAutoSizeMode.Vertical != m_AutoSizeMode || Width <= 0)
				return;
			Size size = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue),
				TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
			Height = size.Height + Padding.Vertical;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FitHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (!Appearance.FillBackground(e.Graphics, ClientRectangle))
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyles.Simple == m_BorderStyle)
				Borders.Draw(e.Graphics, ClientRectangle, Appearance.BorderColor);
		}
	}

	/// <summary>Draws the one-pixel frame of the editors and panels.</summary>
	internal static class Borders
	{
		internal static void Draw(Graphics graphics, Rectangle bounds, Color color)
		{
			using (Pen pen = new Pen(color.IsEmpty ? SystemColors.ControlDark : color))
				graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
		}
	}

	/// <summary>
	/// Shows a control's SuperTip through its ToolTipController. The tip is handed over when the
	/// mouse enters, so items added to the tip after it was set are shown too.
	/// </summary>
	internal static class Tips
	{
		internal static void Attach(Control control, ToolTipController controller, SuperToolTip superTip)
		{
			if (null != superTip)
				(controller ?? ToolTipController.DefaultController).SetSuperTip(control, superTip);
		}

		internal static void Detach(Control control, ToolTipController controller, SuperToolTip superTip)
		{
			if (null != superTip)
				(controller ?? ToolTipController.DefaultController).SetSuperTip(control, null);
		}
	}

	public class SimpleButton : Button, IButtonControl
	{
		private ImageLocation m_ImageLocation;
		private bool m_AllowFocus = true;
		private SuperToolTip m_SuperTip;
		private ToolTipController m_ToolTipController;

		public SimpleButton()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo(this); Invalidate(); };
		}

		public AppearanceObject Appearance { get; private set; }

		/// <summary>A button that may not take the focus leaves it where it was when clicked.</summary>
		public bool AllowFocus
		{
			get { return m_AllowFocus; }
			set { m_AllowFocus = value; SetStyle(ControlStyles.Selectable, value); }
		}

		public ImageLocation ImageLocation
		{
			get { return m_ImageLocation; }
			set
			{
				m_ImageLocation = value;
				switch (value)
				{
					case ImageLocation.TopLeft: case ImageLocation.TopCenter: case ImageLocation.TopRight:
						TextImageRelation = TextImageRelation.ImageAboveText;
						ImageAlign = ContentAlignment.TopCenter;
						TextAlign = ContentAlignment.BottomCenter;
						break;
					case ImageLocation.BottomLeft: case ImageLocation.BottomCenter: case ImageLocation.BottomRight:
						TextImageRelation = TextImageRelation.TextAboveImage;
						ImageAlign = ContentAlignment.BottomCenter;
						TextAlign = ContentAlignment.TopCenter;
						break;
					case ImageLocation.MiddleLeft:
						TextImageRelation = TextImageRelation.ImageBeforeText;
						ImageAlign = ContentAlignment.MiddleLeft;
						break;
					case ImageLocation.MiddleRight:
						TextImageRelation = TextImageRelation.TextBeforeImage;
						ImageAlign = ContentAlignment.MiddleRight;
						break;
					default:
						TextImageRelation = TextImageRelation.Overlay;
						ImageAlign = ContentAlignment.MiddleCenter;
						break;
				}
			}
		}

		public SuperToolTip SuperTip
		{
			get { return m_SuperTip; }
			set { Tips.Detach(this, m_ToolTipController, m_SuperTip); m_SuperTip = value; }
		}

		public ToolTipController ToolTipController
		{
			get { return m_ToolTipController; }
			set { Tips.Detach(this, m_ToolTipController, m_SuperTip); m_ToolTipController = value; }
		}

		/// <summary>Clicks the button; unlike Button's, also when it may not take the focus (an AcceptButton may be such).</summary>
		public new void PerformClick()
		{
			if (Visible && Enabled)
				OnClick(EventArgs.Empty);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			Tips.Attach(this, m_ToolTipController, m_SuperTip);
			base.OnMouseEnter(e);
		}
	}

	/// <summary>A button with an arrow part on its right: the arrow shows DropDownControl, the rest clicks.</summary>
	public class DropDownButton : SimpleButton
	{
		private const int ArrowWidth = 16;
		private bool m_ArrowPressed;

		private PopupMenu m_DropDownControl;

		/// <summary>
		/// This stub takes only a PopupMenu, while DevExpress types DropDownControl as
		/// IDXDropDownControl, so it also accepts other drop-down controls.
		/// </summary>
		public PopupMenu DropDownControl
		{
			get { return m_DropDownControl; }
			set
			{
				m_DropDownControl = value;
				Padding = new Padding(0, 0, null == value ? 0 : ArrowWidth, 0);
			}
		}

		private Rectangle ArrowBounds
		{
			get { return new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height); }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_ArrowPressed = null != DropDownControl && ArrowBounds.Contains(e.Location);
			base.OnMouseDown(e);
			if (m_ArrowPressed && MouseButtons.Left == e.Button)
				DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
		}

		protected override void OnClick(EventArgs e)
		{
			if (!m_ArrowPressed)
				base.OnClick(e);
			m_ArrowPressed = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (null == DropDownControl)
				return;
			Rectangle arrow = ArrowBounds;
			Color color = Enabled ? ForeColor : SystemColors.GrayText;
			using (Pen pen = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawLine(pen, arrow.Left, 4, arrow.Left, Height - 5);
			int x = arrow.Left + arrow.Width / 2, y = Height / 2 - 1;
			using (SolidBrush brush = new SolidBrush(color))
				e.Graphics.FillPolygon(brush, new Point[] { new Point(x - 4, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
		}
	}
}
