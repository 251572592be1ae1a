using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MisaRo.Rules.Edit.AddFolder
{
	partial class ERuleAddFolderSetupDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			barManagerForPopupMenu = new BarManager(components);
			barManagerForPopupMenu.Form = this;
			popupMenuFolder = new PopupMenu(components) { Manager = barManagerForPopupMenu };
			lblFolder = new LabelControl { Location = new Point(12, 15), TabIndex = 0, Text = "&Folder:" };
			txtFolder = new TextEdit { Location = new Point(169, 12), Size = new Size(320, 20), TabIndex = 1, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			txtFolder.EditValueChanged += txtFolder_EditValueChanged;
			btnFolder = new SimpleButton { Location = new Point(495, 10), Size = new Size(75, 23), TabIndex = 2, Text = "S&etup...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnFolder.Click += btnFolder_Click;
			btnBrowse = new SimpleButton { Location = new Point(576, 10), Size = new Size(75, 23), TabIndex = 3, Text = "Br&owse...", Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnBrowse.Click += btnBrowse_Click;
			lblSampleFolder = new LabelControl { Location = new Point(169, 38), TabIndex = 4 };
			lblError = new LabelControl { Location = new Point(12, 63), TabIndex = 5, Text = "W&hen folder does not exist:" };
			lstError = new ComboBoxEdit { Location = new Point(169, 60), Size = new Size(150, 20), TabIndex = 6 };
			lstError.Properties.Items.AddRange(new object[] { "Continue", "Abort export" });
			lblSelection = new LabelControl { Location = new Point(12, 89), TabIndex = 7, Text = "&Apply to:" };
			radSelection = new RadioGroup { Location = new Point(169, 86), Size = new Size(320, 24), TabIndex = 8, Properties = { Columns = 2 } };
			radSelection.Properties.Items.AddRange(new[] { new RadioGroupItem(null, "All documents"), new RadioGroupItem(null, "The first document") });
			lblIndexField = new LabelControl { Location = new Point(12, 119), TabIndex = 9, Text = "File names to index field:" };
			lstIndexField = new ComboBoxEdit { Location = new Point(169, 116), Size = new Size(200, 20), TabIndex = 10 };
			lstIndexField.Properties.DropDownRows = 15;
			foreach (ComboBoxEdit combo in new[] { lstError, lstIndexField })
				combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			btnOK = new SimpleButton { Location = new Point(495, 150), Size = new Size(75, 23), TabIndex = 11, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(576, 150), Size = new Size(75, 23), TabIndex = 12, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(663, 185);
			Controls.AddRange(new Control[] { lblFolder, txtFolder, btnFolder, btnBrowse, lblSampleFolder, lblError, lstError, lblSelection, radSelection, lblIndexField, lstIndexField, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add Folder - Setup";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private BarManager barManagerForPopupMenu;
		private PopupMenu popupMenuFolder;
		private LabelControl lblFolder;
		private TextEdit txtFolder;
		private SimpleButton btnFolder;
		private SimpleButton btnBrowse;
		private LabelControl lblSampleFolder;
		private LabelControl lblError;
		private ComboBoxEdit lstError;
		private LabelControl lblSelection;
		private RadioGroup radSelection;
		private LabelControl lblIndexField;
		private ComboBoxEdit lstIndexField;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
	}
}
