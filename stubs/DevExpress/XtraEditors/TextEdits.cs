// Stands in for DevExpress.XtraEditors TextEdit, MemoEdit, SpinEdit, PopupContainerEdit,
// PopupContainerControl and CheckedComboBoxEdit, all on the System.Windows.Forms TextBox (as in
// DevExpress, where they derive from TextEdit). EditValue is the text (the number of a SpinEdit);
// EditValueChanged follows it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class TextEdit : TextBox
	{
		private readonly RepositoryItemTextEdit m_Properties;
		private BorderStyles m_BorderStyle = BorderStyles.Default;

		public TextEdit()
		{
			m_Properties = CreateProperties();
			m_Properties.Changed += delegate { ApplyProperties(); };
		}

		public event EventHandler EditValueChanged;

		public RepositoryItemTextEdit Properties
		{
			get { return m_Properties; }
		}

		public virtual object EditValue
		{
			get { return Text; }
			// EditValue is only the text here, so a number or null comes back as a string (null as
			// an empty one). In DevExpress, EditValue keeps the object that was assigned, and Text
			// is its display form.
			set { Text = null == value ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture); }
		}

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set
			{
				m_BorderStyle = value;
				System.Windows.Forms.BorderStyle style = BorderStyles.NoBorder == value ? System.Windows.Forms.BorderStyle.None
					: BorderStyles.Default == value ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
				if (style == base.BorderStyle)
					return;
				// Under Mono a new border style recreates the native box, which loses the focus and the selection
				// and comes on top of its siblings.
				bool focused = Focused;
				int start = SelectionStart, length = SelectionLength;
				base.BorderStyle = style;
				UpdateZOrder();
				if (focused)
				{
					Focus();
					Select(start, length);
				}
			}
		}

		internal virtual RepositoryItemTextEdit CreateProperties()
		{
			return new RepositoryItemTextEdit();
		}

		internal virtual void ApplyProperties()
		{
			ReadOnly = m_Properties.ReadOnly;
			m_Properties.Appearance.ApplyTo(this);
			TextAlign = m_Properties.Appearance.HorizontalAlignment(TextAlign);
			PasswordChar = m_Properties.PasswordChar;
			CharacterCasing = m_Properties.CharacterCasing;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			OnTextEdited();
		}

		internal virtual void OnTextEdited()
		{
			OnEditValueChanged();
		}

		internal void OnEditValueChanged()
		{
			if (null != EditValueChanged)
				EditValueChanged(this, EventArgs.Empty);
			m_Properties.RaiseEditValueChanged(this);
		}

		/// <summary>A numeric mask lets only digits in, and the decimal separator where the mask has decimals.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			MaskProperties mask = m_Properties.Mask;
			// A minus sign is always refused here, and the mask string is never looked at. A
			// DevExpress numeric mask lets a negative number be typed.
			if (MaskType.Numeric == mask.MaskType && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
				&& !(0 < mask.DecimalPlaces && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) >= 0))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			Multiline = true;
			AcceptsReturn = true;
			WordWrap = true;
			ScrollBars = ScrollBars.Vertical;
		}

		public new RepositoryItemMemoEdit Properties
		{
			get { return (RepositoryItemMemoEdit)base.Properties; }
		}

		internal override RepositoryItemTextEdit CreateProperties()
		{
			return new RepositoryItemMemoEdit();
		}
	}

	/// <summary>
	/// A text editor with a drop-down button that opens a window under it. The window does not take
	/// the focus, so typing goes on in the editor while it is open.
	/// </summary>
	public abstract class PopupBaseEdit : TextEdit
	{
		private readonly DropButton m_Button;
		private PopupWindow m_Window;

		protected PopupBaseEdit()
		{
			m_Button = new DropButton();
			m_Button.Dock = DockStyle.Right;
			m_Button.MouseDown += delegate
			{
				if (IsPopupOpen)
					ClosePopup(PopupCloseMode.ButtonClick);
				else if (!Properties.ReadOnly)
				{
					Focus();
					ShowPopup();
				}
			};
			Controls.Add(m_Button);
		}

		public event EventHandler Popup;
		public event ClosedEventHandler Closed;

		public new RepositoryItemButtonEdit Properties
		{
			get { return (RepositoryItemButtonEdit)base.Properties; }
		}

		public bool IsPopupOpen
		{
			get { return null != m_Window && m_Window.Visible; }
		}

		/// <summary>The control the window shows.</summary>
		internal abstract Control PopupContent { get; }

		public void ShowPopup()
		{
			Control content = PopupContent;
			if (IsPopupOpen || null == content || !IsHandleCreated)
				return;
			if (null == m_Window)
				m_Window = new PopupWindow();
			Size size = content.Size;
			if (content.Parent != m_Window)
			{
				if (null != content.Parent)
					content.Parent.Controls.Remove(content);
				content.Dock = DockStyle.Fill;
				m_Window.Controls.Add(content);
			}
			content.Visible = true;
			m_Window.ClientSize = new Size(Math.Max(Width, size.Width), size.Height);
			Point location = PointToScreen(new Point(0, Height));
			Rectangle screen = Screen.FromControl(this).WorkingArea;
			if (location.Y + m_Window.Height > screen.Bottom)
				location.Y = PointToScreen(Point.Empty).Y - m_Window.Height;
			m_Window.Location = location;
			Form owner = FindForm();
			m_Window.Show(owner);
			// The window must not keep the focus: typing goes on in the editor.
			if (null != owner)
				owner.Activate();
			Focus();
			OnPopup();
		}

		public void ClosePopup()
		{
			ClosePopup(PopupCloseMode.Normal);
		}

		private void ClosePopup(PopupCloseMode mode)
		{
			if (!IsPopupOpen)
				return;
			m_Window.Hide();
			OnClosed(mode);
		}

		private void OnPopup()
		{
			if (null != Popup)
				Popup(this, EventArgs.Empty);
		}

		private void OnClosed(PopupCloseMode mode)
		{
			if (null != Closed)
				Closed(this, new ClosedEventArgs(mode));
		}

		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			if (TextEditStyles.Standard != Properties.TextEditStyle)
			{
				ReadOnly = true;
				BackColor = SystemColors.Window;
			}
			m_Button.Enabled = !Properties.ReadOnly;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (TextEditStyles.Standard != Properties.TextEditStyle && !Properties.ReadOnly && MouseButtons.Left == e.Button)
			{
				if (IsPopupOpen)
					ClosePopup(PopupCloseMode.Normal);
				else
					ShowPopup();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.F4 == e.KeyCode || (e.Alt && Keys.Down == e.KeyCode))
			{
				if (IsPopupOpen)
					ClosePopup(PopupCloseMode.CloseUpKey);
				else if (!Properties.ReadOnly)
					ShowPopup();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		/// <summary>Leaving the editor for a control outside the window closes the window.</summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if (IsPopupOpen)
				BeginInvoke(new MethodInvoker(delegate
				{
					if (IsPopupOpen && !Focused && !m_Window.ContainsFocus)
						ClosePopup(PopupCloseMode.Immediate);
				}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != m_Window)
				m_Window.Dispose();
			base.Dispose(disposing);
		}

		private sealed class DropButton : Control
		{
			public DropButton()
			{
				Width = SystemInformation.VerticalScrollBarWidth;
				Cursor = Cursors.Default;
				SetStyle(ControlStyles.Selectable, false);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				ControlPaint.DrawComboButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
			}
		}

		private sealed class PopupWindow : Form
		{
			public PopupWindow()
			{
				FormBorderStyle = FormBorderStyle.None;
				StartPosition = FormStartPosition.Manual;
				ShowInTaskbar = false;
				ControlBox = false;
				TopMost = true;
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}
		}
	}

	/// <summary>The panel a PopupContainerEdit shows in its window; hidden until then.</summary>
	public class PopupContainerControl : Panel, ISupportInitialize
	{
		public PopupContainerControl()
		{
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Visible = false;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class PopupContainerEdit : PopupBaseEdit
	{
		public new RepositoryItemPopupContainerEdit Properties
		{
			get { return (RepositoryItemPopupContainerEdit)base.Properties; }
		}

		internal override Control PopupContent
		{
			get { return Properties.PopupControl; }
		}

		internal override RepositoryItemTextEdit CreateProperties()
		{
			return new RepositoryItemPopupContainerEdit();
		}
	}

	/// <summary>A drop-down list of check boxes; the text lists the checked items, comma-separated.</summary>
	public class CheckedComboBoxEdit : PopupBaseEdit
	{
		private CheckedListBox m_List;
		private bool m_Filling;

		public new RepositoryItemCheckedComboBoxEdit Properties
		{
			get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
		}

		public override object EditValue
		{
			get { return Text; }
			set
			{
				string[] values = (Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty).Split(',').Select(v => v.Trim()).ToArray();
				foreach (CheckedListBoxItem item in Properties.Items)
					item.CheckState = values.Contains(null != item.Value ? item.Value.ToString() : item.ToString()) ? CheckState.Checked : CheckState.Unchecked;
				ShowChecked();
			}
		}

		internal override RepositoryItemTextEdit CreateProperties()
		{
			return new RepositoryItemCheckedComboBoxEdit();
		}

		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			ReadOnly = true;
			BackColor = SystemColors.Window;
			foreach (CheckedListBoxItem item in Properties.Items)
			{
				item.CheckStateChanged -= Item_CheckStateChanged;
				item.CheckStateChanged += Item_CheckStateChanged;
			}
			ShowChecked();
		}

		internal override Control PopupContent
		{
			get
			{
				if (null == m_List)
				{
					m_List = new CheckedListBox();
					m_List.CheckOnClick = true;
					m_List.IntegralHeight = false;
					m_List.ItemCheck += delegate(object sender, System.Windows.Forms.ItemCheckEventArgs e)
					{
						if (!m_Filling)
							Properties.Items[e.Index].CheckState = e.NewValue;
					};
				}
				m_Filling = true;
				m_List.Items.Clear();
				foreach (CheckedListBoxItem item in Properties.Items)
					m_List.Items.Add(item, item.CheckState);
				m_Filling = false;
				m_List.Size = new Size(Width, Math.Min(Properties.Items.Count, 12) * m_List.ItemHeight + 6);
				return m_List;
			}
		}

		private void Item_CheckStateChanged(object sender, EventArgs e)
		{
			ShowChecked();
		}

		private void ShowChecked()
		{
			Text = string.Join(", ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => CheckState.Checked == i.CheckState).Select(i => i.ToString()));
		}
	}

	/// <summary>
	/// A number editor with spin buttons. Typed digits are the value; MinValue and MaxValue (both 0:
	/// no limits) clamp it, and the text is tidied to the mask's decimals when the editor is left.
	/// </summary>
	public class SpinEdit : TextEdit
	{
		private readonly SpinButtons m_Spin;
		private decimal m_Value;
		private bool m_Formatting;

		public SpinEdit()
		{
			m_Spin = new SpinButtons(this);
			m_Spin.Dock = DockStyle.Right;
			Controls.Add(m_Spin);
			Show(0m);
		}

		public new RepositoryItemSpinEdit Properties
		{
			get { return (RepositoryItemSpinEdit)base.Properties; }
		}

		public decimal Value
		{
			get { return Clamp(m_Value); }
			set { SetValue(value); }
		}

		public override object EditValue
		{
			get { return Value; }
			set { Value = null == value ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
		}

		private bool Unlimited
		{
			get { return 0m == Properties.MinValue && 0m == Properties.MaxValue; }
		}

		private decimal Clamp(decimal value)
		{
			if (Unlimited)
				return value;
			return Math.Max(Properties.MinValue, Math.Min(Math.Max(Properties.MinValue, Properties.MaxValue), value));
		}

		private void SetValue(decimal value)
		{
			value = Math.Round(Clamp(value), Properties.Mask.DecimalPlaces);
			bool changed = value != m_Value;
			m_Value = value;
			Show(value);
			if (changed)
				OnEditValueChanged();
		}

		private void Show(decimal value)
		{
			m_Formatting = true;
			Text = value.ToString("F" + Properties.Mask.DecimalPlaces, CultureInfo.CurrentCulture);
			m_Formatting = false;
		}

		internal override RepositoryItemTextEdit CreateProperties()
		{
			return new RepositoryItemSpinEdit();
		}

		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			m_Spin.Enabled = !Properties.ReadOnly;
			SetValue(m_Value);
		}

		internal void Spin(int direction)
		{
			if (!Properties.ReadOnly)
				SetValue(Value + direction);
		}

		internal override void OnTextEdited()
		{
			decimal value;
			if (!m_Formatting && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && value != m_Value)
			{
				m_Value = value;
				OnEditValueChanged();
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
				&& !(format.NegativeSign.IndexOf(e.KeyChar) >= 0 && (Unlimited || Properties.MinValue < 0m))
				&& !(format.NumberDecimalSeparator.IndexOf(e.KeyChar) >= 0 && 0 < Properties.Mask.DecimalPlaces))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode)
			{
				Spin(Keys.Up == e.KeyCode ? 1 : -1);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (Focused)
				Spin(Math.Sign(e.Delta));
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			SetValue(m_Value);
		}

		/// <summary>The up and down buttons; held down, they repeat.</summary>
		private sealed class SpinButtons : Control
		{
			private readonly SpinEdit m_Owner;
			private readonly Timer m_Repeat = new Timer();
			private int m_Direction;

			public SpinButtons(SpinEdit owner)
			{
				m_Owner = owner;
				Width = SystemInformation.VerticalScrollBarWidth;
				Cursor = Cursors.Default;
				SetStyle(ControlStyles.Selectable, false);
				m_Repeat.Tick += delegate { m_Repeat.Interval = 50; m_Owner.Spin(m_Direction); };
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				if (MouseButtons.Left != e.Button)
					return;
				m_Direction = e.Y < Height / 2 ? 1 : -1;
				m_Owner.Spin(m_Direction);
				m_Repeat.Interval = 400;
				m_Repeat.Start();
				Invalidate();
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				m_Repeat.Stop();
				m_Direction = 0;
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				int half = Height / 2;
				ButtonState state = Enabled ? ButtonState.Normal : ButtonState.Inactive;
				ControlPaint.DrawScrollButton(e.Graphics, 0, 0, Width, half, ScrollButton.Up, 1 == m_Direction ? ButtonState.Pushed : state);
				ControlPaint.DrawScrollButton(e.Graphics, 0, half, Width, Height - half, ScrollButton.Down, -1 == m_Direction ? ButtonState.Pushed : state);
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					m_Repeat.Dispose();
				base.Dispose(disposing);
			}
		}
	}
}
