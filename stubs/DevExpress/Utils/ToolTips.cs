// Stands in for the DevExpress tool tips (DevExpress.Utils: ToolTipController, SuperToolTip and its
// items, ToolTipControllerShowEventArgs, ToolTipLocation), shown with a System.Windows.Forms.ToolTip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum ToolTipLocation
	{
		Default,
		BottomLeft,
		BottomCenter,
		BottomRight,
		TopLeft,
		TopCenter,
		TopRight,
		LeftTop,
		LeftCenter,
		LeftBottom,
		RightTop,
		RightCenter,
		RightBottom
	}

	public class ToolTipItem
	{
		private AppearanceObject m_Appearance;

		public string Text { get; set; }
		public int LeftIndent { get; set; }
		public Image Image { get; set; }

		public AppearanceObject Appearance
		{
			get { return m_Appearance ?? (m_Appearance = new AppearanceObject()); }
		}

		public override string ToString()
		{
			// About three pixels to a space in the tip's font.
			return new string(' ', Math.Max(0, LeftIndent / 3)) + Text;
		}
	}

	public class ToolTipTitleItem : ToolTipItem
	{
	}

	public class ToolTipItemCollection : Collection<ToolTipItem>
	{
		public ToolTipItem Add(string text)
		{
			ToolTipItem item = new ToolTipItem();
			item.Text = text;
			Add(item);
			return item;
		}
	}

	public class SuperToolTip
	{
		private readonly ToolTipItemCollection m_Items = new ToolTipItemCollection();

		public ToolTipItemCollection Items
		{
			get { return m_Items; }
		}

		/// <summary>The text the tip shows: the title and then each item, one a line.</summary>
		public override string ToString()
		{
			return string.Join(Environment.NewLine, m_Items.Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.ToString()));
		}
	}

	public class ToolTipControllerShowEventArgs : EventArgs
	{
		public SuperToolTip SuperTip { get; set; }
		public ToolTipLocation ToolTipLocation { get; set; }
	}

	public class ToolTipController : Component
	{
		private static ToolTipController s_Default;
		private ToolTip m_ToolTip;
		private Control m_HintWindow;
		private int m_AutoPopDelay = 5000;

		public ToolTipController()
		{
		}

		public ToolTipController(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The controller of controls that have a SuperTip but no controller of their own.</summary>
		internal static ToolTipController DefaultController
		{
			get { return s_Default ?? (s_Default = new ToolTipController()); }
		}

		/// <summary>Milliseconds a tip stays up.</summary>
		public int AutoPopDelay
		{
			get { return m_AutoPopDelay; }
			set
			{
				m_AutoPopDelay = value;
				if (null != m_ToolTip)
					m_ToolTip.AutoPopDelay = value;
			}
		}

		private ToolTip Tip
		{
			get
			{
				if (null == m_ToolTip)
				{
					m_ToolTip = new ToolTip();
					m_ToolTip.AutoPopDelay = m_AutoPopDelay;
					m_ToolTip.ShowAlways = true;
				}
				return m_ToolTip;
			}
		}

		/// <summary>Shows the tip while the mouse rests on the control; null removes it.</summary>
		internal void SetSuperTip(Control control, SuperToolTip superTip)
		{
			string text = null == superTip ? null : superTip.ToString();
			Tip.SetToolTip(control, string.IsNullOrEmpty(text) ? null : text);
		}

		/// <summary>Shows the tip at the mouse pointer, over the active form.</summary>
		public void ShowHint(ToolTipControllerShowEventArgs e)
		{
			HideHint();
			string text = null == e.SuperTip ? null : e.SuperTip.ToString();
			Control window = Form.ActiveForm ?? (0 < Application.OpenForms.Count ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
			if (string.IsNullOrEmpty(text) || null == window)
				return;
			Point location = window.PointToClient(Cursor.Position);
			location.Offset(ToolTipLocation.RightBottom == e.ToolTipLocation ? new Point(16, 16) : new Point(0, 20));
			m_HintWindow = window;
			Tip.Show(text, window, location, m_AutoPopDelay);
		}

		public void HideHint()
		{
			if (null != m_HintWindow)
			{
				if (!m_HintWindow.IsDisposed)
					Tip.Hide(m_HintWindow);
				m_HintWindow = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != m_ToolTip)
				m_ToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
