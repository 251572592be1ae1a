// Stands in for the DevExpress bar link painter and view-info types that
// MisaRo.Controls.BarCheckAndDropDownButton derives from (DevExpress.XtraBars.ViewInfo, .Painters,
// .Styles): what a link shows and the adornments drawn for its state.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;

namespace DevExpress.XtraBars.Styles
{
	public class BarManagerPaintStyle
	{
	}
}

namespace DevExpress.XtraBars.ViewInfo
{
	[Flags]
	public enum BarLinkParts
	{
		None = 0,
		Image = 1,
		Caption = 2,
		OpenArrow = 4
	}

	[Flags]
	public enum BarLinkState
	{
		Normal = 0,
		Highlighted = 1,
		Pressed = 2,
		Down = 4,
		Disabled = 8
	}

	public class BarDrawParameters
	{
	}

	public class BarLinkViewInfo
	{
		public BarLinkViewInfo(BarDrawParameters parameters, BarItemLink link)
		{
			Parameters = parameters;
			Link = link;
		}

		public BarDrawParameters Parameters { get; private set; }
		public BarItemLink Link { get; private set; }
		public Rectangle Bounds { get; set; }

		/// <summary>Whether the link shows the part: its glyph, its caption, a drop-down arrow.</summary>
		public bool IsDrawPart(BarLinkParts part)
		{
			BarItem item = Link.Item;
			BarButtonItem button = item as BarButtonItem;
			switch (part)
			{
				case BarLinkParts.Image:
					return null != item.Glyph;
				case BarLinkParts.Caption:
					return !string.IsNullOrEmpty(item.Caption) && (Link.IsLinkInMenu || null == item.Glyph);
				case BarLinkParts.OpenArrow:
					return item is BarSubItem || (null != button && (BarButtonStyle.DropDown == button.ButtonStyle || BarButtonStyle.CheckDropDown == button.ButtonStyle));
			}
			return false;
		}
	}

	public class BarButtonLinkViewInfo : BarLinkViewInfo
	{
		public BarButtonLinkViewInfo(BarDrawParameters parameters, BarItemLink link) : base(parameters, link)
		{
		}
	}
}

namespace DevExpress.XtraBars.Painters
{
	public class BarLinkPaintArgs
	{
		public BarLinkPaintArgs(Graphics graphics, BarLinkViewInfo linkInfo)
		{
			Graphics = graphics;
			LinkInfo = linkInfo;
		}

		public Graphics Graphics { get; private set; }
		public BarLinkViewInfo LinkInfo { get; private set; }
	}

	public class BarButtonOffice2003LinkPainter
	{
		public BarButtonOffice2003LinkPainter(BarManagerPaintStyle style)
		{
			Style = style;
		}

		public BarManagerPaintStyle Style { get; private set; }

		/// <summary>Draws the frame of a pressed (Down) or highlighted link around its bounds.</summary>
		protected virtual void DrawLinkAdornments(BarLinkPaintArgs e, BarLinkState drawState)
		{
			Rectangle bounds = e.LinkInfo.Bounds;
			if (0 != (drawState & BarLinkState.Down))
				ControlPaint.DrawBorder3D(e.Graphics, bounds, Border3DStyle.SunkenOuter);
			else if (0 != (drawState & BarLinkState.Highlighted))
				ControlPaint.DrawBorder3D(e.Graphics, bounds, Border3DStyle.RaisedInner);
		}
	}
}
