// Stands in for DevExpress.XtraEditors CheckEdit, PictureEdit, TrackBarControl and
// ZoomTrackBarControl, on the System.Windows.Forms CheckBox, PictureBox and TrackBar.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>A check box whose caption is Properties.Caption.</summary>
	public class CheckEdit : CheckBox
	{
		private readonly RepositoryItemCheckEdit m_Properties = new RepositoryItemCheckEdit();

		public CheckEdit()
		{
			Text = m_Properties.Caption;
			m_Properties.Changed += delegate
			{
				Text = m_Properties.Caption;
				AutoSize = m_Properties.AutoWidth;
				AutoCheck = !m_Properties.ReadOnly;
				m_Properties.Appearance.ApplyTo(this);
			};
		}

		public RepositoryItemCheckEdit Properties
		{
			get { return m_Properties; }
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			m_Properties.RaiseCheckedChanged(this);
		}
	}

	/// <summary>Shows an image: EditValue takes an Image or the bytes of one.</summary>
	public class PictureEdit : PictureBox
	{
		private readonly RepositoryItemPictureEdit m_Properties = new RepositoryItemPictureEdit();
		private SuperToolTip m_SuperTip;
		private ToolTipController m_ToolTipController;

		public PictureEdit()
		{
			SizeMode = PictureBoxSizeMode.CenterImage;
			m_Properties.Changed += delegate { ApplyProperties(); };
		}

		public RepositoryItemPictureEdit Properties
		{
			get { return m_Properties; }
		}

		public object EditValue
		{
			get { return Image; }
			set
			{
				byte[] bytes = value as byte[];
				if (null != bytes && 0 < bytes.Length)
					Image = Image.FromStream(new MemoryStream(bytes));
				else
					Image = value as Image;
			}
		}

		public SuperToolTip SuperTip
		{
			get { return m_SuperTip; }
			set { Tips.Detach(this, m_ToolTipController, m_SuperTip); m_SuperTip = value; }
		}

		public ToolTipController ToolTipController
		{
			get { return m_ToolTipController; }
			set { Tips.Detach(this, m_ToolTipController, m_SuperTip); m_ToolTipController = value; }
		}

		private void ApplyProperties()
		{
			if (!m_Properties.Appearance.BackColor.IsEmpty)
				BackColor = m_Properties.Appearance.BackColor;
			BorderStyle = BorderStyles.NoBorder == m_Properties.BorderStyle ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			switch (m_Properties.SizeMode)
			{
				case PictureSizeMode.Zoom:
				// Squeeze is shown as Zoom here, so a small image is also enlarged to fill the
				// box, unlike DevExpress, where Squeeze shows an image that fits at its own size
				// and shrinks only a larger one.
				case PictureSizeMode.Squeeze:
					SizeMode = PictureBoxSizeMode.Zoom;
					break;
				case PictureSizeMode.Clip:
					SizeMode = PictureBoxSizeMode.CenterImage;
					break;
				// StretchHorizontal and StretchVertical land here and stretch the image both ways
				// in this stub, unlike DevExpress, which stretches them in one direction only.
				default:
					SizeMode = PictureBoxSizeMode.StretchImage;
					break;
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			Tips.Attach(this, m_ToolTipController, m_SuperTip);
			base.OnMouseEnter(e);
		}
	}

	public class TrackBarControl : TrackBar
	{
		private readonly RepositoryItemTrackBar m_Properties;

		public TrackBarControl() : this(new RepositoryItemTrackBar())
		{
		}

		internal TrackBarControl(RepositoryItemTrackBar properties)
		{
			m_Properties = properties;
			m_Properties.Changed += delegate { ApplyProperties(); };
			ApplyProperties();
		}

		public RepositoryItemTrackBar Properties
		{
			get { return m_Properties; }
		}

		private void ApplyProperties()
		{
			Maximum = m_Properties.Maximum;
			AutoSize = m_Properties.AutoSize;
		}

		public object EditValue
		{
			get { return Value; }
			set { Value = Math.Max(Minimum, Math.Min(Maximum, null == value ? 0 : Convert.ToInt32(value, CultureInfo.CurrentCulture))); }
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			m_Properties.RaiseEditValueChanged(this);
		}
	}

	/// <summary>The slider a BarEditItem shows for a RepositoryItemZoomTrackBar.</summary>
	public class ZoomTrackBarControl : TrackBarControl
	{
		public ZoomTrackBarControl() : this(new RepositoryItemZoomTrackBar())
		{
		}

		internal ZoomTrackBarControl(RepositoryItemZoomTrackBar properties) : base(properties)
		{
			TickStyle = TickStyle.None;
		}

		public new RepositoryItemZoomTrackBar Properties
		{
			get { return (RepositoryItemZoomTrackBar)base.Properties; }
		}
	}
}
