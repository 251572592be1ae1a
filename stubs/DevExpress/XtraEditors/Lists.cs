// Stands in for DevExpress.XtraEditors ComboBoxEdit, ImageComboBoxEdit, ListBoxControl,
// CheckedListBoxControl and RadioGroup, on the System.Windows.Forms ComboBox, ListBox and
// RadioButton. The items live in the Properties (or Items) collection and are shown as they change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ComboBoxEdit : ComboBox
	{
		private readonly RepositoryItemComboBox m_Properties = new RepositoryItemComboBox();
		private bool m_Filling;
		private object m_LastValue;
		private string m_Text;

		public ComboBoxEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDown;
			m_Properties.Changed += delegate { ApplyProperties(); };
		}

		/// <summary>With the text editor disabled, a text that is no item yet is kept, and selects its item once there is one.</summary>
		public override string Text
		{
			get { return null != m_Text && 0 > SelectedIndex ? m_Text : base.Text; }
			set
			{
				base.Text = value;
				m_Text = ComboBoxStyle.DropDownList == DropDownStyle && 0 > SelectedIndex && !string.IsNullOrEmpty(value) ? value : null;
			}
		}

		public event EventHandler EditValueChanged;

		public RepositoryItemComboBox Properties
		{
			get { return m_Properties; }
		}

		/// <summary>The selected item, or the text when it matches none.</summary>
		public object EditValue
		{
			get { return SelectedItem ?? Text; }
			set
			{
				int index = null == value ? -1 : Items.IndexOf(value);
				if (0 <= index)
					SelectedIndex = index;
				else
					Text = null == value ? string.Empty : value.ToString();
			}
		}

		/// <summary>Shows the items (sorted when asked) and keeps the selected one if it is still there.</summary>
		private void ApplyProperties()
		{
			object selected = SelectedItem;
			string text = Text;
			List<object> items = m_Properties.Items.Cast<object>().ToList();
			if (m_Properties.Sorted)
			{
				items.Sort((a, b) => string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture));
				m_Properties.Items.Reorder(items);
			}
			m_Filling = true;
			BeginUpdate();
			Items.Clear();
			Items.AddRange(items.ToArray());
			// HideTextEditor also becomes a drop-down list in this stub, while DevExpress hides
			// the edit box and shows only the buttons.
			DropDownStyle = TextEditStyles.Standard == m_Properties.TextEditStyle ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			MaxDropDownItems = Math.Max(1, Math.Min(100, m_Properties.DropDownRows));
			int index = null == selected ? -1 : Items.IndexOf(selected);
			if (0 <= index)
				SelectedIndex = index;
			else
				Text = text;
			EndUpdate();
			m_Filling = false;
			m_Properties.Appearance.ApplyTo(this);
			if (index < 0 && null != selected)
				OnSelectedIndexChanged(EventArgs.Empty);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (m_Filling)
				return;
			base.OnSelectedIndexChanged(e);
			CheckEditValue();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!m_Filling)
				CheckEditValue();
		}

		private void CheckEditValue()
		{
			object value = EditValue;
			if (Equals(value, m_LastValue))
				return;
			m_LastValue = value;
			if (null != EditValueChanged)
				EditValueChanged(this, EventArgs.Empty);
			m_Properties.RaiseEditValueChanged(this);
		}
	}

	/// <summary>
	/// A drop-down list of ImageComboBoxItems; EditValue is the Value of the selected one. A value
	/// set before the items exist is selected once they do.
	/// </summary>
	public class ImageComboBoxEdit : ComboBox
	{
		private readonly RepositoryItemImageComboBox m_Properties = new RepositoryItemImageComboBox();
		private object m_EditValue;

		public ImageComboBoxEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			m_Properties.Changed += delegate
			{
				object value = m_EditValue;
				BeginUpdate();
				Items.Clear();
				Items.AddRange(m_Properties.Items.Cast<object>().ToArray());
				EndUpdate();
				EditValue = value;
			};
		}

		public RepositoryItemImageComboBox Properties
		{
			get { return m_Properties; }
		}

		public object EditValue
		{
			get { return m_EditValue; }
			set
			{
				m_EditValue = value;
				SelectedIndex = m_Properties.Items.Cast<ImageComboBoxItem>().ToList().FindIndex(i => Equals(i.Value, value));
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			ImageComboBoxItem item = SelectedItem as ImageComboBoxItem;
			if (null != item)
				m_EditValue = item.Value;
			base.OnSelectedIndexChanged(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (0 <= e.Index && e.Index < Items.Count)
			{
				ImageComboBoxItem item = (ImageComboBoxItem)Items[e.Index];
				Rectangle bounds = e.Bounds;
				// An ImageList given as SmallImages draws no images in this stub, though
				// DevExpress accepts one as well as an ImageCollection.
				ImageCollection images = m_Properties.SmallImages as ImageCollection;
				if (null != images && 0 <= item.ImageIndex && item.ImageIndex < images.Images.Count)
				{
					Image image = images.Images[item.ImageIndex];
					int size = Math.Min(bounds.Height, image.Height);
					e.Graphics.DrawImage(image, bounds.X + 1, bounds.Y + (bounds.Height - size) / 2, size, size);
					bounds.X += size + 3;
					bounds.Width -= size + 3;
				}
				TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
		}
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A list of CheckedListBoxItems with check boxes; ItemCheck is raised once an item's state has changed.</summary>
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		private readonly CheckedListBoxItemCollection m_Items = new CheckedListBoxItemCollection();
		private SortOrder m_SortOrder;
		private bool m_Filling;

		public CheckedListBoxControl()
		{
			m_Items.Changed += delegate { Fill(); };
		}

		public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

		public new CheckedListBoxItemCollection Items
		{
			get { return m_Items; }
		}

		public SortOrder SortOrder
		{
			get { return m_SortOrder; }
			set { m_SortOrder = value; Fill(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void Fill()
		{
			List<CheckedListBoxItem> items = m_Items.Cast<CheckedListBoxItem>().ToList();
			if (SortOrder.None != m_SortOrder)
			{
				items.Sort((a, b) => (SortOrder.Ascending == m_SortOrder ? 1 : -1) * string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture));
				m_Items.Reorder(items);
			}
			m_Filling = true;
			BeginUpdate();
			base.Items.Clear();
			foreach (CheckedListBoxItem item in items)
			{
				base.Items.Add(item, item.CheckState);
				item.CheckStateChanged -= Item_CheckStateChanged;
				item.CheckStateChanged += Item_CheckStateChanged;
			}
			EndUpdate();
			m_Filling = false;
		}

		private void Item_CheckStateChanged(object sender, EventArgs e)
		{
			int index = base.Items.IndexOf(sender);
			if (0 <= index && GetItemCheckState(index) != ((CheckedListBoxItem)sender).CheckState)
				SetItemCheckState(index, ((CheckedListBoxItem)sender).CheckState);
		}

		protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
		{
			base.OnItemCheck(ice);
			if (m_Filling)
				return;
			CheckedListBoxItem item = (CheckedListBoxItem)base.Items[ice.Index];
			item.CheckState = ice.NewValue;
			// WinForms raises OnItemCheck before it stores the new state, so a handler that asks
			// GetItemCheckState or CheckedItems still sees the old state. In DevExpress, ItemCheck
			// comes after the change. The item's own CheckState is already new.
			if (null != ItemCheck)
				ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
		}
	}

	/// <summary>
	/// Radio buttons made from Properties.Items, laid out in Properties.Columns columns (0: as many
	/// rows as fit the height) and filled column by column.
	/// </summary>
	public class RadioGroup : Control
	{
		private readonly RepositoryItemRadioGroup m_Properties = new RepositoryItemRadioGroup();
		private readonly List<RadioButton> m_Buttons = new List<RadioButton>();
		private int m_SelectedIndex = -1;

		public RadioGroup()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			m_Properties.Changed += delegate { ApplyProperties(); };
		}

		public event EventHandler SelectedIndexChanged;

		public RepositoryItemRadioGroup Properties
		{
			get { return m_Properties; }
		}

		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				if (value < -1 || value >= m_Properties.Items.Count)
					value = -1;
				if (m_SelectedIndex == value)
					return;
				m_SelectedIndex = value;
				for (int i = 0; i < m_Buttons.Count; i++)
					m_Buttons[i].Checked = i == value;
				if (null != SelectedIndexChanged)
					SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void ApplyProperties()
		{
			if (!m_Properties.Appearance.BackColor.IsEmpty)
				BackColor = m_Properties.Appearance.BackColor;
			m_Properties.Appearance.ApplyTo(this);
			SuspendLayout();
			foreach (RadioButton button in m_Buttons)
			{
				Controls.Remove(button);
				button.Dispose();
			}
			m_Buttons.Clear();
			for (int i = 0; i < m_Properties.Items.Count; i++)
			{
				RadioButton button = new RadioButton();
				button.Text = m_Properties.Items[i].ToString();
				button.BackColor = Color.Transparent;
				button.TabStop = i == Math.Max(0, m_SelectedIndex);
				button.Checked = i == m_SelectedIndex;
				int index = i;
				button.CheckedChanged += delegate
				{
					if (button.Checked)
						SelectedIndex = index;
				};
				m_Buttons.Add(button);
				Controls.Add(button);
			}
			if (m_SelectedIndex >= m_Buttons.Count)
				SelectedIndex = -1;
			ResumeLayout(false);
			PerformLayout();
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int count = m_Buttons.Count;
			if (0 == count)
				return;
			Rectangle area = ClientRectangle;
			area.Inflate(-2, -2);
			int rows;
			if (0 < m_Properties.Columns)
				rows = (count + m_Properties.Columns - 1) / m_Properties.Columns;
			else
				rows = Math.Max(1, Math.Min(count, area.Height / Math.Max(1, Font.Height + 6)));
			int columns = 0 < m_Properties.Columns ? m_Properties.Columns : (count + rows - 1) / rows;
			int width = area.Width / columns, height = area.Height / rows;
			for (int i = 0; i < count; i++)
				m_Buttons[i].Bounds = new Rectangle(area.X + i / rows * width, area.Y + i % rows * height, width, height);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyles.NoBorder != m_Properties.BorderStyle)
				Borders.Draw(e.Graphics, ClientRectangle, m_Properties.Appearance.BorderColor);
		}
	}
}
