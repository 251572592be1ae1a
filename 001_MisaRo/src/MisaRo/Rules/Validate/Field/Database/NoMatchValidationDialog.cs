/*
 * Dialog that sets how entries not found in the database are validated. The user picks a text type
 * from a fixed list; only the first entry, the format type, enables a mask, a minimum length and a
 * custom character set. The constructor fills the list, selects the type whose Id matches and
 * shows the mask in localized form. The mask is checked on every edit by turning it red, and again
 * on OK. Callers read TextType, Mask, MinimumLength and CustomCharacterMask after an OK result.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRo.Dialog;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace MisaRo.Rules.Validate.Field.Database {
	// ReSharper disable once InconsistentNaming
	internal class NoMatchValidationDialog : XtraForm {
		private CustomCharacterMask m_CustomCharacterMask; // There's no need to updated as the user changes it, just keep old value if dialog is canceled.

		private System.ComponentModel.IContainer components;
		private SimpleButton btnType;
		private LabelControl lblType;
		private ComboBoxEdit lstType;
		private PanelControl panelFormat;
		private SimpleButton btnMask;
		private TextEdit txtMask;
		private LabelControl lblMinimumLength;
		private SpinEdit txtMinimumLength;
		private SimpleButton btnCustomCharacters;
		private LabelControl lblMask;
		private BarDockControl barDockControlRight;
		private BarDockControl barDockControl1;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		private BarDockControl barDockControl2;
		private BarManager barManagerForPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControl3;
		private BarButtonItem btnMnuZoneLasso;
		private BarButtonItem btnMnuZoneFullPage;
		private BarButtonItem btnMnuZoneAutomatic;
		private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
		private PopupMenu popupMenuMask;
		private SimpleButton btnHelp;

		internal ITextType TextType { get { return (ITextType)lstType.SelectedItem; } } //--> Database

		/// <summary>
		/// Normalize can throw for text it rejects, as ValidateTextMask relies on; btnOK_Click
		/// clears or rejects such text before it returns OK.
		/// </summary>
		internal string Mask { get { return ValidateMask.Instance.Normalize(txtMask.Text); } } //--> Database
		internal int MinimumLength { get { return (int)txtMinimumLength.Value; } }

		internal CustomCharacterMask CustomCharacterMask { get { return m_CustomCharacterMask; } }

		//-------------------------------------------------------------------------------------------

		public NoMatchValidationDialog(ITextType txtType, string mask, int minimumLength, CustomCharacterMask customCharacterMask) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			barManagerForPopupMenu.ForceLinkCreate(); //-- Optimize opening speed...

			// Fills the mask menu; clicking an item inserts it into txtMask through
			// popupMenuMask_ItemClick.
			ValidateMask.Instance.UpdateMenu(popupMenuMask, popupMenuMask_ItemClick);

			// Order matters: index 0 is treated as the format type by lstType_SelectedIndexChanged
			// and btnOK_Click, so inserting an entry before it changes which type gets the mask
			// panel.
			foreach (ITextType txtTypeFormat in new ITextType[] {
				new TextTypeFormat()
				,new TextTypeAbn()
				,new TextTypeNationalNumberBe()
				,new TextTypeVcsBe()
				,new TextTypeVatBe()
				,new TextTypeBoletoBancario()
				,new TextTypeBsn()
				,new TextTypeCpf()
				,new TextTypeCnpj()
				,new TextTypeDanfe()
				,new TextTypeVatNl()
				,new TextTypeVatFr()
				,new TextTypeVatDe()
				,new TextTypeInamiRiziv()
				,new TextTypeGreekInsert()
				,new TextTypeKbc()
				,new TextTypeLuhn()
				,new TextTypeMatchingFile()
				,new TextTypeOysterCard()
				,new TextTypeVatPl()
				,new TextTypeVatPt()
				,new TextTypeVatZa()
				,new TextTypeVatEs()
				,new TextTypeVatUk()
				,new TextTypeWeightedMod11()
			}) {
				// Every type is added. The one with the matching Id is selected, and otherwise the
				// first item added is selected. If the match is TextTypeCpf, index 0 is selected
				// first and then replaced when Cpf is added.
				if (txtType.Id == txtTypeFormat.Id) {
					lstType.Properties.Items.Add(txtTypeFormat);
					lstType.SelectedItem = txtTypeFormat;
				} else {
					lstType.Properties.Items.Add(txtTypeFormat);
					if (1 == lstType.Properties.Items.Count) {
						lstType.SelectedItem = txtTypeFormat;
					}
				}
			}
			// The mask comes in normalized and is shown localized; the Mask property converts it
			// back.
			txtMask.Text = ValidateMask.Instance.Localize(mask);
			txtMinimumLength.Value = minimumLength;

			m_CustomCharacterMask = customCharacterMask;
		}

		private void NoMatchValidationDialog_Load(object sender, EventArgs e) {
			Screen scrn = Screen.FromControl(this);
			// Width may grow to the screen's working area, while height stays at the designed
			// height.
			this.MaximumSize = new Size(scrn.WorkingArea.Width, this.Size.Height);
			this.MinimumSize = new Size(this.Size.Width, this.Size.Height); // Resizing not configured.
		}

		//-------------------------------------------------------------------------------------------

		private void lstType_SelectedIndexChanged(object sender, EventArgs e) {
			// Bit 1 of Options() marks a type that has its own Setup dialog.
			btnType.Enabled = 0 != (1 & ((ITextType)lstType.SelectedItem).Options());
			panelFormat.Enabled = 0 == lstType.SelectedIndex;
		}

		private void btnType_Click(object sender, EventArgs e) {
			if (0 != (1 & ((ITextType)lstType.SelectedItem).Options())) {
				((ITextType)lstType.SelectedItem).Setup(null);
			}
		}

		private void txtMask_EditValueChanged(object sender, EventArgs e) {
			ValidateTextMask();
		}

		/// <summary>
		/// Colors the text red when Normalize throws and otherwise resets it to the label's color,
		/// so no exception escapes while typing.
		/// </summary>
		private void ValidateTextMask() {
			try {
				ValidateMask.Instance.Normalize(txtMask.Text);
				txtMask.Properties.Appearance.ForeColor = lblMask.Appearance.ForeColor;
			}
			catch (Exception) {
				txtMask.Properties.Appearance.ForeColor = Color.Red;
			}
		}

		private void btnMask_Click(object sender, EventArgs e) {
			Utilities.ShowMenu(this, btnMask, popupMenuMask);
		}

		private void popupMenuMask_ItemClick(object sender, ItemClickEventArgs e) {
			ValidateText.UpdateText(txtMask, e.Item);
		}

		private void btnCustomCharacters_Click(object sender, EventArgs e) {
			using (CustomCharacterMaskSetupDialog dlg = new CustomCharacterMaskSetupDialog(m_CustomCharacterMask)) {
				if (DialogResult.OK == dlg.ShowDialog()) {
					m_CustomCharacterMask = dlg.CustomCharacterMask;
				}
			}
		}

		//-------------------------------------------------------------------------------------------

		private void btnOK_Click(object sender, EventArgs e) {
			// Starts at None so the form stays open unless every check passes.
			DialogResult = DialogResult.None;
			try {
				// For types other than the format type, a mask that won't expand is cleared
				// quietly instead of blocking OK.
				if (0 != lstType.SelectedIndex) {
					try {
						new ExpandedMask(ValidateMask.Instance.Normalize(txtMask.Text));
					}
					catch (Exception) {
						txtMask.Text = string.Empty;
					}
				}
				// An empty mask skips the length checks. If the mask expands to length 5 and the
				// minimum is 6, focus goes to the spin box and the message cites 5.
				if (0 < txtMask.Text.Length) {
					int len;
					try {
						// Focus is moved first so that after an "Invalid Mask" error the user is
						// back in the mask box.
						txtMask.Focus();
						len = new ExpandedMask(ValidateMask.Instance.Normalize(txtMask.Text)).Length;
					}
					catch (Exception) {
						throw new Exception("Invalid Mask");
					}
					if (txtMinimumLength.Value > len) {
						txtMinimumLength.Focus();
						throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}", len));
					}
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex) {
				// Any failed check ends here; DialogResult stays None and the message is shown
				// under the dialog title.
				XtraMessageBox.Show(ex.Message, Text);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e) {
			Process.Start("https://www.vendor-help.example/metatool/metatool-help/validation/080-160/#06-03");
		}

		//-------------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnType and panelFormat start disabled; lstType_SelectedIndexChanged sets them from the
		/// selected type.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.btnType = new SimpleButton();
			this.lblType = new LabelControl();
			this.lstType = new ComboBoxEdit();
			this.panelFormat = new PanelControl();
			this.btnMask = new SimpleButton();
			this.txtMask = new TextEdit();
			this.lblMinimumLength = new LabelControl();
			this.txtMinimumLength = new SpinEdit();
			this.btnCustomCharacters = new SimpleButton();
			this.lblMask = new LabelControl();
			this.barDockControlRight = new BarDockControl();
			this.barDockControl1 = new BarDockControl();
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.barDockControl2 = new BarDockControl();
			this.barManagerForPopupMenu = new BarManager(this.components);
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControl3 = new BarDockControl();
			this.btnMnuZoneLasso = new BarButtonItem();
			this.btnMnuZoneFullPage = new BarButtonItem();
			this.btnMnuZoneAutomatic = new BarButtonItem();
			this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.popupMenuMask = new PopupMenu(this.components);
			this.btnHelp = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.lstType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFormat)).BeginInit();
			this.panelFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMask.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMask)).BeginInit();
			this.SuspendLayout();
			//
			// btnType
			//
			this.btnType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnType.Enabled = false;
			this.btnType.Location = new Point(351, 12);
			this.btnType.Name = "btnType";
			this.btnType.Size = new Size(90, 23);
			this.btnType.TabIndex = 2;
			this.btnType.Text = "Setup...";
			this.btnType.Click += new EventHandler(this.btnType_Click);
			//
			// lblType
			//
			this.lblType.Location = new Point(12, 16);
			this.lblType.Name = "lblType";
			this.lblType.Size = new Size(28, 13);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "Type:";
			//
			// lstType
			//
			this.lstType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lstType.Location = new Point(119, 13);
			this.lstType.Name = "lstType";
			this.lstType.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.lstType.Properties.DropDownRows = 15;
			this.lstType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.lstType.Size = new Size(226, 20);
			this.lstType.TabIndex = 1;
			this.lstType.SelectedIndexChanged += new EventHandler(this.lstType_SelectedIndexChanged);
			//
			// panelFormat
			//
			this.panelFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panelFormat.BorderStyle = BorderStyles.NoBorder;
			this.panelFormat.Controls.Add(this.btnMask);
			this.panelFormat.Controls.Add(this.txtMask);
			this.panelFormat.Controls.Add(this.lblMinimumLength);
			this.panelFormat.Controls.Add(this.txtMinimumLength);
			this.panelFormat.Controls.Add(this.btnCustomCharacters);
			this.panelFormat.Controls.Add(this.lblMask);
			this.panelFormat.Enabled = false;
			this.panelFormat.Location = new Point(7, 34);
			this.panelFormat.Name = "panelFormat";
			this.panelFormat.Size = new Size(434, 47);
			this.panelFormat.TabIndex = 3;
			//
			// btnMask
			//
			this.btnMask.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnMask.Location = new Point(344, 1);
			this.btnMask.Name = "btnMask";
			this.btnMask.Size = new Size(90, 23);
			this.btnMask.TabIndex = 2;
			this.btnMask.Text = "Setup...";
			this.btnMask.Click += new EventHandler(this.btnMask_Click);
			//
			// txtMask
			//
			this.txtMask.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.txtMask.Location = new Point(112, 2);
			this.txtMask.Name = "txtMask";
			this.txtMask.Size = new Size(226, 20);
			this.txtMask.TabIndex = 1;
			this.txtMask.EditValueChanged += new EventHandler(this.txtMask_EditValueChanged);
			//
			// lblMinimumLength
			//
			this.lblMinimumLength.Location = new Point(5, 28);
			this.lblMinimumLength.Name = "lblMinimumLength";
			this.lblMinimumLength.Size = new Size(77, 13);
			this.lblMinimumLength.TabIndex = 3;
			this.lblMinimumLength.Text = "Minimum length:";
			//
			// txtMinimumLength
			//
			this.txtMinimumLength.EditValue = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.txtMinimumLength.Location = new Point(112, 25);
			this.txtMinimumLength.Name = "txtMinimumLength";
			this.txtMinimumLength.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton()});
			this.txtMinimumLength.Properties.Mask.EditMask = "##0";
			this.txtMinimumLength.Properties.MaxValue = new decimal(new int[] {
				999,
				0,
				0,
				0});
			this.txtMinimumLength.Size = new Size(55, 20);
			this.txtMinimumLength.TabIndex = 4;
			//
			// btnCustomCharacters
			//
			this.btnCustomCharacters.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnCustomCharacters.Location = new Point(344, 24);
			this.btnCustomCharacters.Name = "btnCustomCharacters";
			this.btnCustomCharacters.Size = new Size(90, 23);
			this.btnCustomCharacters.TabIndex = 5;
			this.btnCustomCharacters.Text = "Custom...";
			this.btnCustomCharacters.Click += new EventHandler(this.btnCustomCharacters_Click);
			//
			// lblMask
			//
			this.lblMask.Location = new Point(5, 5);
			this.lblMask.Name = "lblMask";
			this.lblMask.Size = new Size(38, 13);
			this.lblMask.TabIndex = 0;
			this.lblMask.Text = "Format:";
			//
			// btnOK
			//
			this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOK.Location = new Point(255, 99);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(90, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(351, 99);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(90, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			//
			// barManagerForPopupMenu
			//
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerForPopupMenu.DockControls.Add(this.barDockControl3);
			this.barManagerForPopupMenu.Form = this;
			this.barManagerForPopupMenu.Items.AddRange(new BarItem[] {
				this.btnMnuZoneLasso,
				this.btnMnuZoneFullPage,
				this.btnMnuZoneAutomatic});
			this.barManagerForPopupMenu.MaxItemId = 7;
			//
			// btnMnuZoneLasso
			//
			this.btnMnuZoneLasso.ButtonStyle = BarButtonStyle.Check;
			this.btnMnuZoneLasso.Caption = "Lasso";
			this.btnMnuZoneLasso.Glyph = global::MisaRo.Properties.Resources.SelectionTypeLasso_32;
			this.btnMnuZoneLasso.Id = 0;
			this.btnMnuZoneLasso.Name = "btnMnuZoneLasso";
			//
			// btnMnuZoneFullPage
			//
			this.btnMnuZoneFullPage.ButtonStyle = BarButtonStyle.Check;
			this.btnMnuZoneFullPage.Caption = "Full Page";
			this.btnMnuZoneFullPage.Glyph = global::MisaRo.Properties.Resources.SelectionTypeAll_32;
			this.btnMnuZoneFullPage.Id = 1;
			this.btnMnuZoneFullPage.Name = "btnMnuZoneFullPage";
			//
			// btnMnuZoneAutomatic
			//
			this.btnMnuZoneAutomatic.ButtonStyle = BarButtonStyle.Check;
			this.btnMnuZoneAutomatic.Caption = "Automatic";
			this.btnMnuZoneAutomatic.Enabled = false;
			this.btnMnuZoneAutomatic.Glyph = global::MisaRo.Properties.Resources.SelectionTypeAutomatic_32;
			this.btnMnuZoneAutomatic.Id = 3;
			this.btnMnuZoneAutomatic.Name = "btnMnuZoneAutomatic";
			//
			// toolTipControllerForPopupMenu
			//
			this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
			//
			// popupMenuMask
			//
			this.popupMenuMask.Manager = this.barManagerForPopupMenu;
			this.popupMenuMask.Name = "popupMenuMask";
			//
			// btnHelp
			//
			this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnHelp.Location = new Point(159, 99);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(90, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			//
			// NoMatchValidationDialog
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(453, 134);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.lstType);
			this.Controls.Add(this.panelFormat);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControl1);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NoMatchValidationDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Validate Entries not Found in the Database";
			this.Load += new EventHandler(this.NoMatchValidationDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFormat)).EndInit();
			this.panelFormat.ResumeLayout(false);
			this.panelFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMask.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinimumLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMask)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
