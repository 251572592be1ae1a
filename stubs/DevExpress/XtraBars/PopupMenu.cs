// Stands in for DevExpress.XtraBars.PopupMenu: a context menu built from its links each time it is
// shown (so BeforePopup can set checks first), on a System.Windows.Forms ContextMenuStrip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public class PopupMenu : Component, ISupportInitialize
	{
		private readonly BarItemLinkCollection m_ItemLinks = new BarItemLinkCollection(true);
		private readonly LinksInfo m_LinksPersistInfo;
		private ContextMenuStrip m_Strip;

		public PopupMenu()
		{
			m_LinksPersistInfo = new LinksInfo(m_ItemLinks);
		}

		public PopupMenu(IContainer container) : this()
		{
			container.Add(this);
		}

		public event CancelEventHandler BeforePopup;

		public BarManager Manager { get; set; }
		public string Name { get; set; }

		public BarItemLinkCollection ItemLinks
		{
			get { return m_ItemLinks; }
		}

		public LinksInfo LinksPersistInfo
		{
			get { return m_LinksPersistInfo; }
		}

		/// <summary>Opens the menu with its top left corner at the screen point.</summary>
		public void ShowPopup(Point point)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (null != BeforePopup)
				BeforePopup(this, e);
			if (e.Cancel)
				return;
			if (null == m_Strip)
			{
				m_Strip = new ContextMenuStrip();
				m_Strip.Closed += delegate
				{
					if (null != Manager)
						Manager.Highlight(null);
				};
			}
			BarViews.Clear(m_Strip.Items);
			BarViews.Fill(m_Strip.Items, m_ItemLinks, Manager);
			m_Strip.Show(point);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != m_Strip)
			{
				BarViews.Clear(m_Strip.Items);
				m_Strip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
