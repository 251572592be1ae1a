using System.Collections.Generic;

namespace MisaRo.Rules.Edit.ImageEditor
{
	/// <summary>
	/// The pages shown, in visiting order, so the editor can step back. The last entry is the page
	/// on screen.
	/// </summary>
	internal class FocusList
	{
		private readonly List<int[]> m_List = new List<int[]>();

		/// <summary>
		/// Records a shown page; showing the same page again adds nothing.
		/// </summary>
		internal void Append(int documentIndex, int pageIndex)
		{
			if (0 < m_List.Count && m_List[m_List.Count - 1][0] == documentIndex && m_List[m_List.Count - 1][1] == pageIndex)
			{
				return;
			}
			m_List.Add(new int[] { documentIndex, pageIndex });
		}

		internal bool BackAvailable
		{
			get { return 2 <= m_List.Count; }
		}

		/// <summary>
		/// Leaves the page on screen and returns the one shown before it, which becomes the last
		/// entry; with remove that entry is dropped too (it is appended again when shown).
		/// </summary>
		internal bool Back(out int documentIndex, out int pageIndex, bool remove)
		{
			documentIndex = pageIndex = -1;
			if (!BackAvailable)
			{
				return false;
			}
			m_List.RemoveAt(m_List.Count - 1);
			documentIndex = m_List[m_List.Count - 1][0];
			pageIndex = m_List[m_List.Count - 1][1];
			if (remove)
			{
				m_List.RemoveAt(m_List.Count - 1);
			}
			return true;
		}
	}
}
