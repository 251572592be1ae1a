// Stands in for DevExpress.XtraEditors PanelControl, GroupControl and SplitContainerControl (with
// its SplitGroupPanel), drawn on a System.Windows.Forms Panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	/// <summary>A panel with a one-pixel frame (unless NoBorder) and the background its Appearance sets.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		private BorderStyles m_BorderStyle = BorderStyles.Default;

		public PanelControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate
			{
				if (!Appearance.ForeColor.IsEmpty)
					ForeColor = Appearance.ForeColor;
				if (null != Appearance.Font)
					Font = Appearance.Font;
				Invalidate();
			};
			// Nothing here reads LookAndFeel, so a skin or style set on it changes nothing in this
			// stub, while DevExpress paints the panel with that skin.
			LookAndFeel = new UserLookAndFeel(this);
		}

		public AppearanceObject Appearance { get; private set; }
		public UserLookAndFeel LookAndFeel { get; private set; }

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; PerformLayout(); Invalidate(); }
		}

		internal int BorderWidth
		{
			get { return BorderStyles.NoBorder == m_BorderStyle ? 0 : 1; }
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle rectangle = base.DisplayRectangle;
				rectangle.Inflate(-BorderWidth, -BorderWidth);
				return rectangle;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (!Appearance.FillBackground(e.Graphics, ClientRectangle))
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (0 < BorderWidth)
				Borders.Draw(e.Graphics, ClientRectangle, Appearance.BorderColor);
		}
	}

	/// <summary>A framed panel with a caption bar at its top.</summary>
	public class GroupControl : PanelControl
	{
		private bool m_ShowCaption = true;

		public GroupControl()
		{
			BorderStyle = BorderStyles.Default;
		}

		public bool ShowCaption
		{
			get { return m_ShowCaption; }
			set { m_ShowCaption = value; PerformLayout(); Invalidate(); }
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		private int CaptionHeight
		{
			get { return m_ShowCaption ? Font.Height + 7 : 0; }
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle rectangle = base.DisplayRectangle;
				rectangle.Y += CaptionHeight;
				rectangle.Height = Math.Max(0, rectangle.Height - CaptionHeight);
				return rectangle;
			}
		}

		/// <summary>The caption bar is background, so transparent labels on it show it.</summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (!m_ShowCaption)
				return;
			Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
			Color back = BackColor, dark = SystemColors.ControlDark;
			using (SolidBrush brush = new SolidBrush(Color.FromArgb((4 * back.R + dark.R) / 5, (4 * back.G + dark.G) / 5, (4 * back.B + dark.B) / 5)))
				e.Graphics.FillRectangle(brush, caption);
			caption.Inflate(-5, 0);
			TextRenderer.DrawText(e.Graphics, Text, Font, caption, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>One of the two panels of a SplitContainerControl.</summary>
	public class SplitGroupPanel : PanelControl
	{
		private int m_MinSize = 10;

		internal SplitGroupPanel()
		{
		}

		public int MinSize
		{
			get { return m_MinSize; }
			set { m_MinSize = value; if (Parent is SplitContainerControl) ((SplitContainerControl)Parent).LayoutPanels(); }
		}
	}

	/// <summary>
	/// Two panels side by side (Horizontal) or one above the other, with a splitter the user drags.
	/// SplitterPosition is the size of the fixed panel: Panel2 when FixedPanel is Panel2, else Panel1.
	/// With FixedPanel None both panels grow and shrink with the control.
	/// </summary>
	public class SplitContainerControl : Control, ISupportInitialize
	{
		private const int SplitterSize = 6;
		private bool m_Horizontal = true;
		private SplitFixedPanel m_FixedPanel = SplitFixedPanel.Panel1;
		private SplitPanelVisibility m_PanelVisibility;
		private int m_Position = 100;
		private int m_Length;
		private int m_DragOffset = -1;
		private bool m_Scaling;

		public SplitContainerControl()
		{
			SetStyle(ControlStyles.ContainerControl | ControlStyles.ResizeRedraw, true);
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo(this); };
			Panel1 = new SplitGroupPanel();
			Panel2 = new SplitGroupPanel();
			Controls.Add(Panel1);
			Controls.Add(Panel2);
		}

		public SplitGroupPanel Panel1 { get; private set; }
		public SplitGroupPanel Panel2 { get; private set; }
		public AppearanceObject Appearance { get; private set; }

		public bool Horizontal
		{
			get { return m_Horizontal; }
			set { m_Horizontal = value; m_Length = 0; LayoutPanels(); }
		}

		public SplitFixedPanel FixedPanel
		{
			get { return m_FixedPanel; }
			set { m_FixedPanel = value; LayoutPanels(); }
		}

		public SplitPanelVisibility PanelVisibility
		{
			get { return m_PanelVisibility; }
			set { m_PanelVisibility = value; LayoutPanels(); }
		}

		public int SplitterPosition
		{
			get { return m_Position; }
			set { m_Position = value; m_Length = Length; LayoutPanels(); }
		}

		private int Length
		{
			get { return m_Horizontal ? Width : Height; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>The size of Panel1 that the splitter position and the fixed panel give, kept within the panels' MinSize.</summary>
		private int Panel1Size()
		{
			int length = Length;
			if (SplitFixedPanel.None == m_FixedPanel && 0 < m_Length && 0 < length && m_Length != length)
				m_Position = (int)Math.Round((double)m_Position * length / m_Length);
			if (0 < length)
				m_Length = length;
			int size = SplitFixedPanel.Panel2 == m_FixedPanel ? length - SplitterSize - m_Position : m_Position;
			size = Math.Min(size, length - SplitterSize - Panel2.MinSize);
			return Math.Max(0, Math.Max(size, Panel1.MinSize));
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			if (0 != (specified & (m_Horizontal ? BoundsSpecified.Width : BoundsSpecified.Height)))
			{
				m_Position = (int)Math.Round(m_Position * (m_Horizontal ? factor.Width : factor.Height));
				m_Length = 0;
			}
			m_Scaling = true;   // The panels scale with their children; the layout after the scaling places them.
			base.ScaleControl(factor, specified);
			m_Scaling = false;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutPanels();
		}

		/// <summary>
		/// Sizes the panels at once, also while the layout is suspended (as the designer code has it),
		/// so that the panels have their designed size when the designer sets their children's bounds.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (!m_Scaling)
				LayoutPanels();
			base.OnSizeChanged(e);
		}

		internal void LayoutPanels()
		{
			if (null == Panel1)
				return;
			Rectangle area = ClientRectangle;
			Panel1.Visible = SplitPanelVisibility.Panel2 != m_PanelVisibility;
			Panel2.Visible = SplitPanelVisibility.Panel1 != m_PanelVisibility;
			if (SplitPanelVisibility.Both != m_PanelVisibility)
			{
				(Panel1.Visible ? Panel1 : Panel2).Bounds = area;
				return;
			}
			int size = Panel1Size();
			if (m_Horizontal)
			{
				Panel1.Bounds = new Rectangle(0, 0, size, area.Height);
				Panel2.Bounds = new Rectangle(size + SplitterSize, 0, Math.Max(0, area.Width - size - SplitterSize), area.Height);
			}
			else
			{
				Panel1.Bounds = new Rectangle(0, 0, area.Width, size);
				Panel2.Bounds = new Rectangle(0, size + SplitterSize, area.Width, Math.Max(0, area.Height - size - SplitterSize));
			}
		}

		private bool OnSplitter(Point point)
		{
			if (SplitPanelVisibility.Both != m_PanelVisibility)
				return false;
			int at = m_Horizontal ? point.X : point.Y;
			int start = m_Horizontal ? Panel1.Right : Panel1.Bottom;
			return start <= at && at < start + SplitterSize;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (MouseButtons.Left == e.Button && OnSplitter(e.Location))
			{
				m_DragOffset = (m_Horizontal ? e.X - Panel1.Right : e.Y - Panel1.Bottom);
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (0 <= m_DragOffset)
			{
				int size = (m_Horizontal ? e.X : e.Y) - m_DragOffset;
				m_Position = SplitFixedPanel.Panel2 == m_FixedPanel ? Length - SplitterSize - size : size;
				PerformLayout();
				Update();
			}
			else
				Cursor = OnSplitter(e.Location) ? (m_Horizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (0 <= m_DragOffset)
			{
				m_DragOffset = -1;
				Capture = false;
				m_Position = SplitFixedPanel.Panel2 == m_FixedPanel ? (m_Horizontal ? Panel2.Width : Panel2.Height) : (m_Horizontal ? Panel1.Width : Panel1.Height);
			}
		}
	}
}
