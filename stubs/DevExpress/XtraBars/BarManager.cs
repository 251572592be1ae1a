// Stands in for the DevExpress bar manager (DevExpress.XtraBars: BarManager, Bar, BarDockControl,
// BarItemLink, LinkPersistInfo, their collections, events and enums). A bar shows as a ToolStrip
// in the dock control of its side; menus are in PopupMenu.cs, items in BarItems.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarButtonStyle
	{
		Default,
		Check,
		DropDown,
		CheckDropDown
	}

	public enum BarItemVisibility
	{
		Always,
		Never,
		OnlyInCustomizing,
		OnlyInRuntime
	}

	public enum BarItemLinkAlignment
	{
		Default,
		Left,
		Right
	}

	/// <summary>On a bar, Standard shows the glyph alone (the caption if there is none).</summary>
	public enum BarItemPaintStyle
	{
		Standard,
		Caption,
		CaptionInMenu,
		CaptionGlyph
	}

	[Flags]
	public enum BarLinkUserDefines
	{
		None = 0,
		Caption = 1,
		Glyph = 2,
		PaintStyle = 4,
		Width = 8
	}

	[Flags]
	public enum BarCanDockStyle
	{
		None = 0,
		Floating = 1,
		Left = 2,
		Top = 4,
		Right = 8,
		Bottom = 16,
		Standalone = 32,
		All = 63
	}

	public enum BarDockStyle
	{
		None,
		Left,
		Top,
		Right,
		Bottom,
		Standalone
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class HighlightedLinkChangedEventArgs : EventArgs
	{
		public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink)
		{
			Link = link;
			PrevLink = prevLink;
		}

		public BarItemLink Link { get; private set; }
		public BarItemLink PrevLink { get; private set; }
	}

	public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

	/// <summary>One appearance of an item in a bar, a popup menu or a sub-menu.</summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem item, bool beginGroup, bool isLinkInMenu)
		{
			Item = item;
			BeginGroup = beginGroup;
			IsLinkInMenu = isLinkInMenu;
		}

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; private set; }
		public bool IsLinkInMenu { get; private set; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		private readonly bool m_InMenu;

		internal BarItemLinkCollection(bool inMenu)
		{
			m_InMenu = inMenu;
		}

		public BarItemLink Add(BarItem item)
		{
			return Add(item, false);
		}

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			BarItemLink link = new BarItemLink(item, beginGroup, m_InMenu);
			Add(link);
			return link;
		}
	}

	/// <summary>What the designer stores for a link: the item and whether a separator goes before it.</summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
			Visible = true;
		}

		/// <summary>
		/// Only the item, the separator flag and the visibility are kept: userDefine, caption,
		/// mostRecentlyUsed and width are ignored in this stub, so a link always shows its item's
		/// own caption, while in DevExpress a link whose userDefine includes Caption shows the
		/// caption given here.
		/// </summary>
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width) : this(item, beginGroup)
		{
			Visible = visible;
		}

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; private set; }
		public bool Visible { get; private set; }
	}

	/// <summary>LinksPersistInfo of a bar or menu: each visible entry becomes a link of its ItemLinks.</summary>
	public class LinksInfo : Collection<LinkPersistInfo>
	{
		private readonly BarItemLinkCollection m_Links;

		internal LinksInfo(BarItemLinkCollection links)
		{
			m_Links = links;
		}

		public void AddRange(LinkPersistInfo[] infos)
		{
			foreach (LinkPersistInfo info in infos)
				Add(info);
		}

		protected override void InsertItem(int index, LinkPersistInfo item)
		{
			base.InsertItem(index, item);
			// An entry that is not visible makes no link here, so it is missing from ItemLinks;
			// DevExpress still creates that link and only hides it.
			if (item.Visible)
				m_Links.Add(item.Item, item.BeginGroup);
		}
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
	}

	public class Bar : Component
	{
		private readonly BarItemLinkCollection m_ItemLinks = new BarItemLinkCollection(false);
		private readonly LinksInfo m_LinksPersistInfo;
		private readonly BarOptions m_OptionsBar = new BarOptions();
		private ToolStrip m_Strip;

		public Bar()
		{
			m_LinksPersistInfo = new LinksInfo(m_ItemLinks);
		}

		public string BarName { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;

		public BarOptions OptionsBar
		{
			get { return m_OptionsBar; }
		}

		public BarItemLinkCollection ItemLinks
		{
			get { return m_ItemLinks; }
		}

		public LinksInfo LinksPersistInfo
		{
			get { return m_LinksPersistInfo; }
		}

		/// <summary>Puts the bar as a ToolStrip into the manager's dock control of its side.</summary>
		internal void Show(BarManager manager)
		{
			DockStyle side = BarDockStyle.Top == DockStyle ? System.Windows.Forms.DockStyle.Top : BarDockStyle.Bottom == DockStyle ? System.Windows.Forms.DockStyle.Bottom :
				BarDockStyle.Left == DockStyle ? System.Windows.Forms.DockStyle.Left : BarDockStyle.Right == DockStyle ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.None;
			BarDockControl dock = null;
			foreach (BarDockControl control in manager.DockControls)
				if (side == control.Dock)
					dock = control;
			// A bar whose DockStyle is None or Standalone, or whose side has no dock control, is
			// not shown at all in this stub, while DevExpress floats a bar with DockStyle None.
			if (null == dock)
				return;
			if (null == m_Strip)
			{
				m_Strip = new ToolStrip();
				m_Strip.GripStyle = ToolStripGripStyle.Hidden;
				m_Strip.ShowItemToolTips = true;
				m_Strip.Dock = System.Windows.Forms.DockStyle.Fill;
				if (System.Windows.Forms.DockStyle.Left == side || System.Windows.Forms.DockStyle.Right == side)
					m_Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				dock.Controls.Add(m_Strip);
			}
			BarViews.Clear(m_Strip.Items);
			BarViews.Fill(m_Strip.Items, m_ItemLinks, manager);
			if (System.Windows.Forms.DockStyle.Top == side || System.Windows.Forms.DockStyle.Bottom == side)
				dock.Height = m_Strip.PreferredSize.Height;
			else
				dock.Width = m_Strip.PreferredSize.Width;
		}
	}

	/// <summary>The strip along one side of the form that holds the bars docked there.</summary>
	public class BarDockControl : Control
	{
		public BarDockControl()
		{
			TabStop = false;
		}
	}

	public class BarDockControlCollection : Collection<BarDockControl>
	{
		private static readonly DockStyle[] s_Sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };

		/// <summary>The designer adds them as top, bottom, left, right.</summary>
		protected override void InsertItem(int index, BarDockControl item)
		{
			base.InsertItem(index, item);
			if (Count <= s_Sides.Length)
				item.Dock = s_Sides[Count - 1];
		}
	}

	public class BarItems : Collection<BarItem>
	{
		private readonly BarManager m_Manager;

		internal BarItems(BarManager manager)
		{
			m_Manager = manager;
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem item in items)
				Add(item);
		}

		protected override void InsertItem(int index, BarItem item)
		{
			base.InsertItem(index, item);
			item.Manager = m_Manager;
		}
	}

	public class Bars : Collection<Bar>
	{
		public void AddRange(Bar[] bars)
		{
			foreach (Bar bar in bars)
				Add(bar);
		}
	}

	public class BarManager : Component, ISupportInitialize
	{
		private readonly BarDockControlCollection m_DockControls = new BarDockControlCollection();
		private readonly BarItems m_Items;
		private readonly Bars m_Bars = new Bars();
		private readonly List<RepositoryItem> m_RepositoryItems = new List<RepositoryItem>();
		private readonly Dictionary<Control, PopupMenu> m_ContextMenus = new Dictionary<Control, PopupMenu>();
		private BarItemLink m_Highlighted;
		private bool m_Initializing;

		public BarManager()
		{
			m_Items = new BarItems(this);
		}

		public BarManager(IContainer container) : this()
		{
			container.Add(this);
		}

		public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

		public Control Form { get; set; }
		public int MaxItemId { get; set; }
		public Bar StatusBar { get; set; }
		public ToolTipController ToolTipController { get; set; }

		public BarDockControlCollection DockControls
		{
			get { return m_DockControls; }
		}

		public BarItems Items
		{
			get { return m_Items; }
		}

		public Bars Bars
		{
			get { return m_Bars; }
		}

		public List<RepositoryItem> RepositoryItems
		{
			get { return m_RepositoryItems; }
		}

		public ToolTipController GetToolTipController()
		{
			return ToolTipController ?? ToolTipController.DefaultController;
		}

		/// <summary>Links are made as they are added, so there is nothing left to create.</summary>
		public void ForceLinkCreate()
		{
		}

		/// <summary>A right click on the control opens the menu there; null detaches it.</summary>
		public void SetPopupContextMenu(Control control, PopupMenu menu)
		{
			if (!m_ContextMenus.ContainsKey(control))
				control.MouseUp += ContextMenuControl_MouseUp;
			m_ContextMenus[control] = menu;
		}

		private void ContextMenuControl_MouseUp(object sender, MouseEventArgs e)
		{
			Control control = (Control)sender;
			PopupMenu menu;
			if (MouseButtons.Right == e.Button && m_ContextMenus.TryGetValue(control, out menu) && null != menu)
				menu.ShowPopup(control.PointToScreen(e.Location));
		}

		/// <summary>Called as the mouse enters (link) or leaves (null) a menu entry.</summary>
		internal void Highlight(BarItemLink link)
		{
			if (link == m_Highlighted)
				return;
			BarItemLink previous = m_Highlighted;
			m_Highlighted = link;
			if (null != HighlightedLinkChanged)
				HighlightedLinkChanged(this, new HighlightedLinkChangedEventArgs(link, previous));
		}

		public void BeginInit()
		{
			m_Initializing = true;
		}

		/// <summary>Shows the bars once the designer has set them up.</summary>
		public void EndInit()
		{
			if (!m_Initializing)
				return;
			m_Initializing = false;
			foreach (Bar bar in m_Bars)
				bar.Show(this);
		}
	}
}
