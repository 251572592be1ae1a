// Stands in for DevExpress.XtraTab (XtraTabControl, XtraTabPage, TabPageChangedEventArgs/Handler),
// built on the System.Windows.Forms TabControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
	}

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		public XtraTabPage PrevPage { get; private set; }
		public XtraTabPage Page { get; private set; }
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private XtraTabPage m_Current;
		private XtraTabPage m_Pending;

		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <summary>
		/// The shown page. A page set before it is added (as the designer does) is shown once it is
		/// added. Every change raises SelectedPageChanged, also before the control is shown.
		/// </summary>
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set
			{
				if (null != value && !TabPages.Contains(value))
				{
					m_Pending = value;
					return;
				}
				m_Pending = null;
				SelectedTab = value;
				PageChanged();
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (null != m_Pending && e.Control == m_Pending)
				SelectedTabPage = m_Pending;
			else
				PageChanged();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			PageChanged();
		}

		private void PageChanged()
		{
			XtraTabPage page = SelectedTabPage;
			if (page == m_Current)
				return;
			XtraTabPage previous = m_Current;
			m_Current = page;
			if (null != SelectedPageChanged)
				SelectedPageChanged(this, new TabPageChangedEventArgs(previous, page));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
