// Stands in for DevExpress.XtraEditors.Repository: the settings objects ("Properties") of the
// editors. An editor listens to Changed and applies the settings; while BeginInit/EndInit is open
// (as the designer code does) the editor hears of the settings only once, at EndInit.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public enum ScrollThumbStyle
	{
		Rectangle,
		ArrowDownRight
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		private int m_InitCount;
		private bool m_ReadOnly;
		private bool m_AllowFocused = true;
		private BorderStyles m_BorderStyle = BorderStyles.Default;

		public RepositoryItem()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { OnChanged(); };
			AppearanceDisabled = new AppearanceObject();
		}

		/// <summary>Raised when a setting changes, outside BeginInit/EndInit.</summary>
		internal event EventHandler Changed;

		public event EventHandler EditValueChanged;

		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public AppearanceObject Appearance { get; private set; }
		public AppearanceObject AppearanceDisabled { get; private set; }

		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; OnChanged(); }
		}

		public bool AllowFocused
		{
			get { return m_AllowFocused; }
			set { m_AllowFocused = value; OnChanged(); }
		}

		public BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; OnChanged(); }
		}

		public void BeginInit()
		{
			m_InitCount++;
		}

		public void EndInit()
		{
			if (0 < m_InitCount && 0 == --m_InitCount)
				OnChanged();
		}

		protected void OnChanged()
		{
			if (0 == m_InitCount && null != Changed)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>Raised by the editor that shows this item when its value changes.</summary>
		internal void RaiseEditValueChanged(object editor)
		{
			if (null != EditValueChanged)
				EditValueChanged(editor, EventArgs.Empty);
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private char m_PasswordChar;
		private CharacterCasing m_CharacterCasing;

		public RepositoryItemTextEdit()
		{
			Mask = new MaskProperties();
			EditFormat = new FormatInfo();
		}

		public MaskProperties Mask { get; private set; }
		public FormatInfo EditFormat { get; private set; }

		public char PasswordChar
		{
			get { return m_PasswordChar; }
			set { m_PasswordChar = value; OnChanged(); }
		}

		public CharacterCasing CharacterCasing
		{
			get { return m_CharacterCasing; }
			set { m_CharacterCasing = value; OnChanged(); }
		}
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles m_TextEditStyle;

		public RepositoryItemButtonEdit()
		{
			Buttons = new EditorButtonCollection();
		}

		public EditorButtonCollection Buttons { get; private set; }

		public TextEditStyles TextEditStyle
		{
			get { return m_TextEditStyle; }
			set { m_TextEditStyle = value; OnChanged(); }
		}
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
	{
		public PopupContainerControl PopupControl { get; set; }
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		private int m_DropDownRows = 7;
		private bool m_Sorted;

		public RepositoryItemComboBox()
		{
			Items = new ComboBoxItemCollection();
			Items.Changed += delegate { OnChanged(); };
		}

		public ComboBoxItemCollection Items { get; private set; }

		public int DropDownRows
		{
			get { return m_DropDownRows; }
			set { m_DropDownRows = value; OnChanged(); }
		}

		public bool Sorted
		{
			get { return m_Sorted; }
			set { m_Sorted = value; OnChanged(); }
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemImageComboBox()
		{
			Items = new ImageComboBoxItemCollection();
			Items.Changed += delegate { OnChanged(); };
		}

		public ImageComboBoxItemCollection Items { get; private set; }
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
	}

	public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemCheckedComboBoxEdit()
		{
			Items = new CheckedListBoxItemCollection();
			Items.Changed += delegate { OnChanged(); };
		}

		public CheckedListBoxItemCollection Items { get; private set; }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal m_MinValue;
		private decimal m_MaxValue;

		public decimal MinValue
		{
			get { return m_MinValue; }
			set { m_MinValue = value; OnChanged(); }
		}

		public decimal MaxValue
		{
			get { return m_MaxValue; }
			set { m_MaxValue = value; OnChanged(); }
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string m_Caption = "Check";
		private bool m_AutoWidth;

		public event EventHandler CheckedChanged;

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; OnChanged(); }
		}

		public bool AutoWidth
		{
			get { return m_AutoWidth; }
			set { m_AutoWidth = value; OnChanged(); }
		}

		/// <summary>Raised by the check box (or the tree list cell) that shows this item when it is checked or cleared.</summary>
		internal void RaiseCheckedChanged(object editor)
		{
			if (null != CheckedChanged)
				CheckedChanged(editor, EventArgs.Empty);
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		private int m_Columns;

		public RepositoryItemRadioGroup()
		{
			Items = new RadioGroupItemCollection();
			Items.Changed += delegate { OnChanged(); };
		}

		public RadioGroupItemCollection Items { get; private set; }

		public int Columns
		{
			get { return m_Columns; }
			set { m_Columns = value; OnChanged(); }
		}
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		private PictureSizeMode m_SizeMode;

		public PictureSizeMode SizeMode
		{
			get { return m_SizeMode; }
			set { m_SizeMode = value; OnChanged(); }
		}
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		private int m_Maximum = 10;
		private bool m_AutoSize = true;

		public int Maximum
		{
			get { return m_Maximum; }
			set { m_Maximum = value; OnChanged(); }
		}

		public bool AutoSize
		{
			get { return m_AutoSize; }
			set { m_AutoSize = value; OnChanged(); }
		}
	}

	public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
	{
		public ScrollThumbStyle ScrollThumbStyle { get; set; }
		/// <summary>
		/// Both settings are only stored. The slider raises EditValueChanged on each move whatever
		/// the firing mode, while in DevExpress Buffered holds EditValueChanged back until the
		/// value stops changing. The thumb keeps the TrackBar's own shape.
		/// </summary>
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
	}
}
