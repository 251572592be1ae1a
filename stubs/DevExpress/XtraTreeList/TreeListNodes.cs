// Stands in for the DevExpress tree list's columns, nodes and view info
// (DevExpress.XtraTreeList.Columns, .Nodes, .ViewInfo). The list itself is in TreeList.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
	}

	public class TreeListColumn
	{
		private readonly TreeListOptionsColumn m_OptionsColumn = new TreeListOptionsColumn();
		private readonly AppearanceObject m_AppearanceCell = new AppearanceObject();
		private readonly AppearanceObject m_AppearanceHeader = new AppearanceObject();
		private string m_Caption;
		private bool m_Visible;
		private int m_VisibleIndex = -1;
		private int m_Width = 50;

		public string Name { get; set; }
		public string FieldName { get; set; }
		public int MinWidth { get; set; } = 20;
		public RepositoryItem ColumnEdit { get; set; }
		public TreeList TreeList { get; internal set; }

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; Changed(); }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; Changed(); }
		}

		/// <summary>Position among the shown columns; -1 (not set) puts it after the others.</summary>
		public int VisibleIndex
		{
			get { return m_VisibleIndex; }
			set { m_VisibleIndex = value; Changed(); }
		}

		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; Changed(); }
		}

		/// <summary>Position in the tree's Columns, which is also where nodes keep its values.</summary>
		public int AbsoluteIndex
		{
			get { return null == TreeList ? -1 : TreeList.Columns.IndexOf(this); }
		}

		public TreeListOptionsColumn OptionsColumn
		{
			get { return m_OptionsColumn; }
		}

		public AppearanceObject AppearanceCell
		{
			get { return m_AppearanceCell; }
		}

		public AppearanceObject AppearanceHeader
		{
			get { return m_AppearanceHeader; }
		}

		private void Changed()
		{
			if (null != TreeList)
				TreeList.Changed();
		}
	}

	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		private readonly TreeList m_Tree;

		internal TreeListColumnCollection(TreeList tree)
		{
			m_Tree = tree;
		}

		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn column in columns)
				Add(column);
		}

		protected override void InsertItem(int index, TreeListColumn item)
		{
			base.InsertItem(index, item);
			item.TreeList = m_Tree;
			m_Tree.Changed();
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	using DevExpress.XtraTreeList.Columns;

	public class TreeListNode
	{
		private readonly TreeListNodes m_Nodes;
		private object[] m_Values;
		private bool m_Visible = true;

		internal TreeListNode(int id, object[] values)
		{
			Id = id;
			m_Values = values;
			m_Nodes = new TreeListNodes(null, this);
		}

		public int Id { get; private set; }
		public object Tag { get; set; }
		public TreeList TreeList { get; internal set; }
		public TreeListNode ParentNode { get; internal set; }
		internal TreeListNodes Owner { get; set; }

		/// <summary>Child nodes; the list shows the top level only.</summary>
		public TreeListNodes Nodes
		{
			get { return m_Nodes; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				if (null != TreeList)
					TreeList.Changed();
			}
		}

		public TreeListNode PrevNode
		{
			get
			{
				int index = null == Owner ? -1 : Owner.IndexOf(this);
				return 0 < index ? Owner[index - 1] : null;
			}
		}

		public TreeListNode NextNode
		{
			get
			{
				int index = null == Owner ? -1 : Owner.IndexOf(this);
				return 0 <= index && index + 1 < Owner.Count ? Owner[index + 1] : null;
			}
		}

		/// <summary>The value of a column, given as the column, its index or its field name.</summary>
		public object this[object columnID]
		{
			get { return GetValue(columnID); }
			set { SetValue(columnID, value); }
		}

		public object GetValue(object columnID)
		{
			int index = ColumnIndex(columnID);
			return 0 <= index && index < m_Values.Length ? m_Values[index] : null;
		}

		public void SetValue(object columnID, object value)
		{
			int index = ColumnIndex(columnID);
			if (0 > index)
				return;
			if (index >= m_Values.Length)
				Array.Resize(ref m_Values, index + 1);
			m_Values[index] = value;
			if (null != TreeList)
				TreeList.Changed();
		}

		private int ColumnIndex(object columnID)
		{
			if (columnID is TreeListColumn)
				return ((TreeListColumn)columnID).AbsoluteIndex;
			if (columnID is int)
				return (int)columnID;
			if (columnID is string && null != TreeList)
			{
				foreach (TreeListColumn column in TreeList.Columns)
					if (column.FieldName == (string)columnID)
						return column.AbsoluteIndex;
			}
			return -1;
		}
	}

	public class TreeListNodes : Collection<TreeListNode>
	{
		private readonly TreeList m_Tree;
		private readonly TreeListNode m_Parent;

		internal TreeListNodes(TreeList tree, TreeListNode parent)
		{
			m_Tree = tree;
			m_Parent = parent;
		}

		internal TreeList TreeList
		{
			get { return m_Tree ?? (null == m_Parent ? null : m_Parent.TreeList); }
		}

		protected override void InsertItem(int index, TreeListNode item)
		{
			item.Owner = this;
			item.ParentNode = m_Parent;
			item.TreeList = TreeList;
			base.InsertItem(index, item);
			if (null != TreeList)
				TreeList.NodeAdded(this);
		}

		protected override void RemoveItem(int index)
		{
			TreeList tree = TreeList;
			TreeListNode next = null == tree ? null : tree.FocusAfterRemoving(this, index);
			this[index].Owner = null;
			base.RemoveItem(index);
			if (null != tree)
				tree.NodesRemoved(next);
		}

		protected override void ClearItems()
		{
			foreach (TreeListNode node in this)
				node.Owner = null;
			base.ClearItems();
			if (null != TreeList)
				TreeList.NodesRemoved(null);
		}
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	using DevExpress.XtraTreeList.Columns;

	public class CellInfo
	{
		internal CellInfo(TreeListColumn column, Rectangle bounds)
		{
			Column = column;
			Bounds = bounds;
		}

		public TreeListColumn Column { get; private set; }
		public Rectangle Bounds { get; private set; }
	}

	public class RowInfo
	{
		internal RowInfo(TreeListNode node, Rectangle bounds, List<CellInfo> cells)
		{
			Node = node;
			Bounds = bounds;
			Cells = cells;
		}

		public TreeListNode Node { get; private set; }
		public Rectangle Bounds { get; private set; }
		public List<CellInfo> Cells { get; private set; }
	}

	public class RowsInfo
	{
		private readonly TreeList m_Tree;

		internal RowsInfo(TreeList tree)
		{
			m_Tree = tree;
		}

		/// <summary>Where the node's row and cells are drawn; null for a node the list does not show.</summary>
		public RowInfo this[TreeListNode node]
		{
			get { return m_Tree.RowInfo(node); }
		}
	}

	public class TreeListViewInfo
	{
		private readonly RowsInfo m_RowsInfo;

		internal TreeListViewInfo(TreeList tree)
		{
			m_RowsInfo = new RowsInfo(tree);
		}

		public RowsInfo RowsInfo
		{
			get { return m_RowsInfo; }
		}
	}
}
