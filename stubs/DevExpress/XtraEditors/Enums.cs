// Stands in for DevExpress.XtraEditors: the enums, event arguments and item types the editors
// use (namespaces XtraEditors, XtraEditors.Controls and XtraEditors.Mask).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode
	{
		Default,
		None,
		Horizontal,
		Vertical
	}

	public enum ImageLocation
	{
		Default,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	public enum SplitFixedPanel
	{
		None,
		Panel1,
		Panel2
	}

	public enum SplitPanelVisibility
	{
		Both,
		Panel1,
		Panel2
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType
	{
		None,
		Numeric,
		DateTime,
		RegEx,
		Simple,
		Regular
	}

	public class MaskProperties
	{
		public string EditMask { get; set; } = string.Empty;
		public MaskType MaskType { get; set; }

		/// <summary>Digits after the decimal point of a numeric mask such as "###.###".</summary>
		internal int DecimalPlaces
		{
			get
			{
				int dot = EditMask.IndexOf('.');
				// Counts every character after the first dot, so "###.###" gives 3, but a standard
				// numeric format such as "n2", which DevExpress masks accept and show with two
				// decimals, gives 0 here.
				return dot < 0 ? 0 : EditMask.Length - dot - 1;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles
	{
		NoBorder,
		Simple,
		Flat,
		HotFlat,
		UltraFlat,
		Style3D,
		Office2003,
		Default
	}

	public enum ButtonPredefines
	{
		Glyph,
		Close,
		Right,
		Left,
		Up,
		Down,
		Ellipsis,
		Combo,
		Plus,
		Minus,
		Delete,
		OK,
		DropDown
	}

	public enum TextEditStyles
	{
		Standard,
		DisableTextEditor,
		HideTextEditor
	}

	public enum PictureSizeMode
	{
		Clip,
		Stretch,
		Zoom,
		StretchHorizontal,
		StretchVertical,
		Squeeze
	}

	public enum EditValueChangedFiringMode
	{
		Default,
		Buffered
	}

	public enum PopupCloseMode
	{
		Normal,
		Cancel,
		Immediate,
		ButtonClick,
		CloseUpKey
	}

	public class ClosedEventArgs : EventArgs
	{
		public ClosedEventArgs(PopupCloseMode closeMode)
		{
			CloseMode = closeMode;
		}

		public PopupCloseMode CloseMode { get; private set; }
	}

	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state)
		{
			Index = index;
			State = state;
		}

		public int Index { get; private set; }
		public CheckState State { get; private set; }
	}

	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis)
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; set; }
	}

	public class EditorButtonCollection
	{
		/// <summary>
		/// The buttons are kept but cannot be read, counted or removed, unlike the DevExpress
		/// collection, which has an indexer and Count.
		/// </summary>
		private readonly List<EditorButton> m_Buttons = new List<EditorButton>();

		public void AddRange(EditorButton[] buttons)
		{
			m_Buttons.AddRange(buttons);
		}
	}

	/// <summary>An item of a list editor: a value and the text shown for it.</summary>
	public class ListItem
	{
		internal ListItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; private set; }
		public string Description { get; private set; }

		public override string ToString()
		{
			return null != Description ? Description : null != Value ? Value.ToString() : string.Empty;
		}
	}

	public class RadioGroupItem : ListItem
	{
		public RadioGroupItem() : base(null, null)
		{
		}

		public RadioGroupItem(object value, string description) : base(value, description)
		{
		}
	}

	public class ImageComboBoxItem : ListItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex) : base(value, description)
		{
			ImageIndex = imageIndex;
		}

		public int ImageIndex { get; set; }
	}

	/// <summary>A list item with a check box. The check state lives here and is shown by the list that holds it.</summary>
	public class CheckedListBoxItem : ListItem
	{
		private CheckState m_CheckState;

		public CheckedListBoxItem(object value) : base(value, null)
		{
		}

		public CheckedListBoxItem(object value, string description) : base(value, description)
		{
		}

		internal event EventHandler CheckStateChanged;

		public CheckState CheckState
		{
			get { return m_CheckState; }
			set
			{
				if (m_CheckState == value)
					return;
				m_CheckState = value;
				if (null != CheckStateChanged)
					CheckStateChanged(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// A list of items that tells its editor of every change. AddRange takes any collection (the
	/// project passes arrays and List&lt;T&gt;).
	/// </summary>
	public class ListItemCollection<T> : IEnumerable where T : class
	{
		private readonly List<T> m_Items = new List<T>();
		private readonly Func<object, T> m_Wrap;

		internal ListItemCollection(Func<object, T> wrap)
		{
			m_Wrap = wrap;
		}

		internal event EventHandler Changed;

		public int Count
		{
			get { return m_Items.Count; }
		}

		public T this[int index]
		{
			get { return m_Items[index]; }
		}

		public void Add(object item)
		{
			m_Items.Add(m_Wrap(item));
			OnChanged();
		}

		public void AddRange(ICollection items)
		{
			foreach (object item in items)
				m_Items.Add(m_Wrap(item));
			OnChanged();
		}

		public void Clear()
		{
			m_Items.Clear();
			OnChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}

		/// <summary>Puts the same items in a new order (a sorted list shows them so) without telling the editor.</summary>
		internal void Reorder(IEnumerable<T> items)
		{
			List<T> ordered = new List<T>(items);
			m_Items.Clear();
			m_Items.AddRange(ordered);
		}

		private void OnChanged()
		{
			if (null != Changed)
				Changed(this, EventArgs.Empty);
		}
	}

	public class ComboBoxItemCollection : ListItemCollection<object>
	{
		internal ComboBoxItemCollection() : base(item => item)
		{
		}
	}

	public class RadioGroupItemCollection : ListItemCollection<RadioGroupItem>
	{
		internal RadioGroupItemCollection() : base(item => item as RadioGroupItem ?? new RadioGroupItem(item, null))
		{
		}
	}

	public class ImageComboBoxItemCollection : ListItemCollection<ImageComboBoxItem>
	{
		internal ImageComboBoxItemCollection() : base(item => item as ImageComboBoxItem ?? new ImageComboBoxItem(null, item, -1))
		{
		}
	}

	public class CheckedListBoxItemCollection : ListItemCollection<CheckedListBoxItem>
	{
		internal CheckedListBoxItemCollection() : base(item => item as CheckedListBoxItem ?? new CheckedListBoxItem(item))
		{
		}
	}
}
