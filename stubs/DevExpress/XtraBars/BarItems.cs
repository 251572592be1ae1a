// Stands in for the DevExpress bar items (DevExpress.XtraBars: BarItem, BarBaseButtonItem,
// BarButtonItem, BarCheckItem, BarSubItem, BarEditItem). Each item shows as ToolStrip items, one a
// link, that follow its caption, glyph, paint style, state and visibility and report clicks back
// to it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public class BarItem : Component
	{
		private readonly List<ToolStripItem> m_Views = new List<ToolStripItem>();
		private string m_Caption;
		private Image m_Glyph;
		private Image m_GlyphDisabled;
		private bool m_Enabled = true;
		private BarItemVisibility m_Visibility;
		private BarItemLinkAlignment m_Alignment;
		private BarItemPaintStyle m_PaintStyle;

		public BarItem()
		{
		}

		public BarItem(BarManager manager, string caption)
		{
			m_Caption = caption;
			if (null != manager)
				manager.Items.Add(this);
		}

		public event ItemClickEventHandler ItemClick;

		public BarManager Manager { get; internal set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public object Tag { get; set; }
		public SuperToolTip SuperTip { get; set; }
		/// <summary>
		/// This stub only stores the string, and no view shows it. DevExpress shows it beside the
		/// caption in menus.
		/// </summary>
		public string ShortcutKeyDisplayString { get; set; }

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; Sync(); }
		}

		public Image Glyph
		{
			get { return m_Glyph; }
			set { m_Glyph = value; Sync(); }
		}

		public Image GlyphDisabled
		{
			get { return m_GlyphDisabled; }
			set { m_GlyphDisabled = value; Sync(); }
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; Sync(); }
		}

		public BarItemVisibility Visibility
		{
			get { return m_Visibility; }
			set { m_Visibility = value; Sync(); }
		}

		public BarItemLinkAlignment Alignment
		{
			get { return m_Alignment; }
			set { m_Alignment = value; Sync(); }
		}

		public BarItemPaintStyle PaintStyle
		{
			get { return m_PaintStyle; }
			set { m_PaintStyle = value; Sync(); }
		}

		/// <summary>Raises ItemClick as a click on the item would.</summary>
		public void PerformClick()
		{
			OnClick(null);
		}

		protected virtual void OnClick(BarItemLink link)
		{
			if (null != ItemClick)
				ItemClick(this, new ItemClickEventArgs(this, link));
		}

		/// <summary>A click on one of the item's ToolStrip items.</summary>
		internal void Click(BarItemLink link)
		{
			if (m_Enabled)
				OnClick(link);
		}

		internal virtual bool IsDown
		{
			get { return false; }
		}

		internal virtual ToolStripItem CreateView(BarItemLink link, BarManager manager)
		{
			ToolStripItem view = link.IsLinkInMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
			view.Click += delegate { Click(link); };
			return Register(view, link, manager);
		}

		internal ToolStripItem Register(ToolStripItem view, BarItemLink link, BarManager manager)
		{
			view.Tag = link;
			if (link.IsLinkInMenu && null != manager)
			{
				view.MouseEnter += delegate { manager.Highlight(link); };
				view.MouseLeave += delegate { manager.Highlight(null); };
			}
			m_Views.Add(view);
			SyncView(view);
			return view;
		}

		internal void Unregister(ToolStripItem view)
		{
			m_Views.Remove(view);
		}

		protected void Sync()
		{
			foreach (ToolStripItem view in m_Views)
				SyncView(view);
		}

		private void SyncView(ToolStripItem view)
		{
			view.Text = m_Caption;
			// A disabled item with its own disabled glyph shows that glyph as it is, not greyed.
			view.Image = m_Enabled || null == m_GlyphDisabled ? m_Glyph : m_GlyphDisabled;
			view.Enabled = m_Enabled || null != m_GlyphDisabled;
			view.Available = BarItemVisibility.Never != m_Visibility && BarItemVisibility.OnlyInCustomizing != m_Visibility;
			view.Alignment = BarItemLinkAlignment.Right == m_Alignment ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			if (!((BarItemLink)view.Tag).IsLinkInMenu)
			{
				view.DisplayStyle = null == view.Image || BarItemPaintStyle.Caption == m_PaintStyle ? ToolStripItemDisplayStyle.Text
					: BarItemPaintStyle.CaptionGlyph == m_PaintStyle ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				// Here a SuperTip appears as the plain text of its items in a ToolStrip tip,
				// without the images or formatting DevExpress draws in a super tip.
				view.ToolTipText = null == SuperTip ? m_Caption : SuperTip.ToString();
			}
			if (view is ToolStripMenuItem)
				((ToolStripMenuItem)view).Checked = IsDown;
			else if (view is ToolStripButton)
				((ToolStripButton)view).Checked = IsDown;
		}
	}

	public class BarBaseButtonItem : BarItem
	{
		private bool m_Down;

		public BarBaseButtonItem()
		{
		}

		public BarBaseButtonItem(BarManager manager, string caption) : base(manager, caption)
		{
		}

		/// <summary>Whether the button can stay pressed.</summary>
		public virtual bool CanDown
		{
			get { return false; }
		}

		/// <summary>The pressed (checked) state; stays false while CanDown is false.</summary>
		public bool Down
		{
			get { return m_Down; }
			// Setting Down, whether from code or by a click, raises no DownChanged event here,
			// unlike DevExpress's BarBaseButtonItem.
			set { m_Down = value && CanDown; Sync(); }
		}

		public void Toggle()
		{
			Down = !Down;
		}

		/// <summary>Whether a click toggles Down before ItemClick is raised.</summary>
		internal virtual bool ToggleOnClick
		{
			get { return false; }
		}

		internal override bool IsDown
		{
			get { return m_Down; }
		}

		protected override void OnClick(BarItemLink link)
		{
			if (ToggleOnClick)
				Toggle();
			base.OnClick(link);
		}
	}

	public class BarButtonItem : BarBaseButtonItem
	{
		public BarButtonItem()
		{
		}

		public BarButtonItem(BarManager manager, string caption) : base(manager, caption)
		{
		}

		public BarButtonStyle ButtonStyle { get; set; }
		public PopupMenu DropDownControl { get; set; }

		public override bool CanDown
		{
			get { return BarButtonStyle.Check == ButtonStyle || BarButtonStyle.CheckDropDown == ButtonStyle; }
		}

		internal override bool ToggleOnClick
		{
			get { return BarButtonStyle.Check == ButtonStyle; }
		}

		/// <summary>On a bar, the drop-down style has an arrow that opens DropDownControl.</summary>
		internal override ToolStripItem CreateView(BarItemLink link, BarManager manager)
		{
			if (link.IsLinkInMenu || null == DropDownControl || (BarButtonStyle.DropDown != ButtonStyle && BarButtonStyle.CheckDropDown != ButtonStyle))
				return base.CreateView(link, manager);
			ToolStripSplitButton view = new ToolStripSplitButton();
			view.ButtonClick += delegate { Click(link); };
			BarViews.Fill(view.DropDownItems, DropDownControl.ItemLinks, manager);
			return Register(view, link, manager);
		}
	}

	public class BarCheckItem : BarBaseButtonItem
	{
		public bool Checked
		{
			get { return Down; }
			// Setting Checked raises no CheckedChanged event in this stub, unlike DevExpress's
			// BarCheckItem, which raises it on each change.
			set { Down = value; }
		}

		public override bool CanDown
		{
			get { return true; }
		}

		internal override bool ToggleOnClick
		{
			get { return true; }
		}
	}

	/// <summary>A sub-menu: its links show when the mouse rests on it.</summary>
	public class BarSubItem : BarItem
	{
		private readonly BarItemLinkCollection m_ItemLinks = new BarItemLinkCollection(true);
		private readonly LinksInfo m_LinksPersistInfo;

		public BarSubItem()
		{
			m_LinksPersistInfo = new LinksInfo(m_ItemLinks);
		}

		public BarSubItem(BarManager manager, string caption) : base(manager, caption)
		{
			m_LinksPersistInfo = new LinksInfo(m_ItemLinks);
		}

		public BarItemLinkCollection ItemLinks
		{
			get { return m_ItemLinks; }
		}

		public LinksInfo LinksPersistInfo
		{
			get { return m_LinksPersistInfo; }
		}

		internal override ToolStripItem CreateView(BarItemLink link, BarManager manager)
		{
			ToolStripDropDownItem view = link.IsLinkInMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
			BarViews.Fill(view.DropDownItems, m_ItemLinks, manager);
			return Register(view, link, manager);
		}
	}

	/// <summary>An item that holds an editor value (the zoom slider of the image editor).</summary>
	public class BarEditItem : BarItem
	{
		public RepositoryItem Edit { get; set; }
		/// <summary>
		/// In this stub EditValue is a plain property: setting it raises no EditValueChanged event
		/// and updates no view, unlike DevExpress's BarEditItem.
		/// </summary>
		public object EditValue { get; set; }
	}

	/// <summary>Makes and drops the ToolStrip items of links.</summary>
	internal static class BarViews
	{
		internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarManager manager)
		{
			foreach (BarItemLink link in links)
			{
				if (null == link.Item)
					continue;
				if (link.BeginGroup && 0 < target.Count)
					target.Add(new ToolStripSeparator());
				target.Add(link.Item.CreateView(link, manager));
			}
		}

		internal static void Clear(ToolStripItemCollection items)
		{
			foreach (ToolStripItem view in items)
			{
				BarItemLink link = view.Tag as BarItemLink;
				if (null != link)
					link.Item.Unregister(view);
				if (view is ToolStripDropDownItem)
					Clear(((ToolStripDropDownItem)view).DropDownItems);
			}
			items.Clear();
		}
	}
}
