// Stands in for DevExpress.Utils: the appearance settings (AppearanceObject with its options and
// text options), the alignment and format enums, FormatInfo and the WaitDialogForm.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment
	{
		Default,
		Near,
		Center,
		Far
	}

	public enum VertAlignment
	{
		Default,
		Top,
		Center,
		Bottom
	}

	public enum WordWrap
	{
		Default,
		Wrap,
		NoWrap
	}

	public enum FormatType
	{
		None,
		Numeric,
		DateTime,
		Custom
	}

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
	}

	public class TextOptions
	{
		private readonly AppearanceObject m_Owner;
		private HorzAlignment m_HAlignment;
		private VertAlignment m_VAlignment;
		private WordWrap m_WordWrap;

		internal TextOptions(AppearanceObject owner)
		{
			m_Owner = owner;
		}

		public HorzAlignment HAlignment
		{
			get { return m_HAlignment; }
			set { m_HAlignment = value; m_Owner.OnChanged(); }
		}

		public VertAlignment VAlignment
		{
			get { return m_VAlignment; }
			set { m_VAlignment = value; m_Owner.OnChanged(); }
		}

		public WordWrap WordWrap
		{
			get { return m_WordWrap; }
			set { m_WordWrap = value; m_Owner.OnChanged(); }
		}
	}

	/// <summary>
	/// Colours, font and text layout of a control or of a part of it. The owner listens to Changed
	/// and applies what is set; a value left empty means the owner's default.
	/// </summary>
	public class AppearanceObject
	{
		private Color m_ForeColor = Color.Empty;
		private Color m_BackColor = Color.Empty;
		private Color m_BackColor2 = Color.Empty;
		private Color m_BorderColor = Color.Empty;
		private Font m_Font;
		private Image m_Image;
		private LinearGradientMode m_GradientMode = LinearGradientMode.Horizontal;

		public AppearanceObject()
		{
			Options = new AppearanceOptions();
			TextOptions = new TextOptions(this);
		}

		public event EventHandler Changed;

		public AppearanceOptions Options { get; private set; }
		public TextOptions TextOptions { get; private set; }

		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; Options.UseForeColor = true; OnChanged(); }
		}

		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; Options.UseBackColor = true; OnChanged(); }
		}

		public Color BackColor2
		{
			get { return m_BackColor2; }
			set { m_BackColor2 = value; OnChanged(); }
		}

		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; Options.UseBorderColor = true; OnChanged(); }
		}

		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; Options.UseFont = true; OnChanged(); }
		}

		public Image Image
		{
			get { return m_Image; }
			set { m_Image = value; Options.UseImage = true; OnChanged(); }
		}

		public LinearGradientMode GradientMode
		{
			get { return m_GradientMode; }
			set { m_GradientMode = value; OnChanged(); }
		}

		internal void OnChanged()
		{
			if (null != Changed)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>Copies the colours and font that are set onto a control.</summary>
		internal void ApplyTo(Control control)
		{
			// This stub applies a value whenever it is set and ignores Options. Clearing
			// UseForeColor, UseBackColor or UseFont after setting the value still applies it here,
			// whereas DevExpress uses a value only while its Use flag is on.
			if (!m_ForeColor.IsEmpty)
				control.ForeColor = m_ForeColor;
			if (!m_BackColor.IsEmpty)
				control.BackColor = m_BackColor;
			if (null != m_Font)
				control.Font = m_Font;
		}

		internal ContentAlignment Alignment(ContentAlignment fallback)
		{
			int column = (int)fallback;
			int row = 0;
			while (column > 4) { column >>= 4; row++; }
			// Here the text options take effect whatever Options.UseTextOptions says, and their
			// setters leave that flag as it is. DevExpress applies HAlignment and VAlignment only
			// while UseTextOptions is on.
			if (HorzAlignment.Near == TextOptions.HAlignment)
				column = 1;
			else if (HorzAlignment.Center == TextOptions.HAlignment)
				column = 2;
			else if (HorzAlignment.Far == TextOptions.HAlignment)
				column = 4;
			if (VertAlignment.Top == TextOptions.VAlignment)
				row = 0;
			else if (VertAlignment.Center == TextOptions.VAlignment)
				row = 1;
			else if (VertAlignment.Bottom == TextOptions.VAlignment)
				row = 2;
			return (ContentAlignment)(column << (4 * row));
		}

		internal HorizontalAlignment HorizontalAlignment(HorizontalAlignment fallback)
		{
			switch (TextOptions.HAlignment)
			{
				case HorzAlignment.Near: return System.Windows.Forms.HorizontalAlignment.Left;
				case HorzAlignment.Center: return System.Windows.Forms.HorizontalAlignment.Center;
				case HorzAlignment.Far: return System.Windows.Forms.HorizontalAlignment.Right;
			}
			return fallback;
		}

		/// <summary>Fills a rectangle with BackColor, or with the gradient to BackColor2 when that is set.</summary>
		internal bool FillBackground(Graphics graphics, Rectangle bounds)
		{
			if (m_BackColor.IsEmpty || 0 == m_BackColor.A || bounds.Width <= 0 || bounds.Height <= 0)
				return false;
			if (m_BackColor2.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(m_BackColor))
					graphics.FillRectangle(brush, bounds);
			}
			else
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(bounds, m_BackColor, m_BackColor2, m_GradientMode))
					graphics.FillRectangle(brush, bounds);
			}
			return true;
		}
	}

	/// <summary>A small window with a caption and a message that stays up while long work runs.</summary>
	public class WaitDialogForm : Form
	{
		public WaitDialogForm(string caption, string title)
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ControlBox = false;
			TopMost = true;
			Text = title;
			ClientSize = new Size(260, 50);
			Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			Show();
			Refresh();
		}
	}
}
