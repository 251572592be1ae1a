/*
 * A DevExpress bar button that shows a drop-down arrow yet can also stay pressed like a check
 * button. It comes with a link painter that suppresses the pressed look when drawing the image
 * part.
 */
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;

namespace MisaRo.Controls
{
	internal class BarCheckAndDropDownButton : BarButtonItem
	{
		private bool m_ActAsCheck;

		public BarCheckAndDropDownButton()
		{
			ActAsCheck = true;
			base.ButtonStyle = BarButtonStyle.DropDown;
		}
		public bool ActAsCheck
		{
			get { return m_ActAsCheck; }
			set { m_ActAsCheck = value; }
		}

		#region Intializing...

		public override bool CanDown
		{
			// Reports the item as able to stay down when ActAsCheck is set with the drop-down
			// style, which lets the toggle in OnClick take effect.
			get { return base.CanDown || ActAsCheck && ButtonStyle == BarButtonStyle.DropDown; }
		}

		#endregion

		#region Performing Item Actions

		protected override void OnClick(BarItemLink link)
		{
			// The item toggles before the base click runs, so click handlers see the new state.
			// The toggle is skipped when the style is Check.
			if( ActAsCheck && ButtonStyle != BarButtonStyle.Check )
				base.Toggle();
			base.OnClick(link);
		}

		#endregion
	}

	public class BarCheckAndDropDownButtonLinkViewInfo : BarButtonLinkViewInfo
	{
		public BarCheckAndDropDownButtonLinkViewInfo(BarDrawParameters parameters, BarItemLink link) : base(parameters, link) { }
	}

	public class BarCheckAndDropDownButtonLinkPainter : BarButtonOffice2003LinkPainter
	{
		public BarCheckAndDropDownButtonLinkPainter(BarManagerPaintStyle style) : base(style) { }

		protected override void DrawLinkAdornments(BarLinkPaintArgs e, BarLinkState drawState)
		{
			// Clears the Down flag only when the image part is being drawn. The other parts still
			// draw pressed.
			if( e.LinkInfo.IsDrawPart(BarLinkParts.Image) )
				drawState &= ~BarLinkState.Down;
			base.DrawLinkAdornments(e, drawState);
		}
	}
}
