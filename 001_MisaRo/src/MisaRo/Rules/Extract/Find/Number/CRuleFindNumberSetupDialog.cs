using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Find.Number
{
	/// <summary>
	/// Setup of a find number rule: the field to set, the field to search, how a number looks, an
	/// optional range and which of the numbers found is kept. The caller reads the properties
	/// after OK.
	/// </summary>
	internal class CRuleFindNumberSetupDialog : XtraForm
	{
		private LabelControl lblIndexField;
		private ComboBoxEdit lstIndexField;
		private LabelControl lblSourceField;
		private ComboBoxEdit lstSourceField;
		private LabelControl lblDescription;
		private TextEdit txtDescription;
		private CheckEdit chkWholeWord;
		private LabelControl lblDecimalSeparator;
		private TextEdit txtDecimalSeparator;
		private LabelControl lblDecimals;
		private SpinEdit txtMinimumDecimals;
		private LabelControl lblDecimalsTo;
		private SpinEdit txtMaximumDecimals;
		private CheckEdit chkRange;
		private TextEdit txtMinimumValue;
		private LabelControl lblValueTo;
		private TextEdit txtMaximumValue;
		private LabelControl lblMatch;
		private ComboBoxEdit lstMatch;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		private int m_LastSelectedIndex = -1;

		internal string IndexFieldName { get { return lstIndexField.Text; } }
		internal string SourceFieldName { get { return lstSourceField.Text; } }
		internal bool WholeWord { get { return chkWholeWord.Checked; } }
		internal int MinimumDecimals { get { return (int)txtMinimumDecimals.Value; } }
		internal int MaximumDecimals { get { return (int)txtMaximumDecimals.Value; } }
		internal bool Range { get { return chkRange.Checked; } }
		/// <summary>
		/// The values are typed in the current culture; OK has checked that they parse.
		/// </summary>
		internal decimal MinimumValue { get { return decimal.Parse(txtMinimumValue.Text, NumberStyles.Number, CultureInfo.CurrentCulture); } }
		internal decimal MaximumValue { get { return decimal.Parse(txtMaximumValue.Text, NumberStyles.Number, CultureInfo.CurrentCulture); } }
		/// <summary>
		/// The combo items are in the order of the Match values.
		/// </summary>
		internal CRuleFindNumber.Match MatchType { get { return (CRuleFindNumber.Match)lstMatch.SelectedIndex; } }
		internal string Description { get { return txtDescription.Text; } }

		/// <summary>
		/// Each typed character is a decimal separator; one typed twice counts once.
		/// </summary>
		internal string[] DecimalSeparator
		{
			get
			{
				List<string> separators = new List<string>();
				foreach (char c in txtDecimalSeparator.Text.Trim())
				{
					if (!separators.Contains(c.ToString()))
						separators.Add(c.ToString());
				}
				return separators.ToArray();
			}
		}

		/// <summary>
		/// The exporters and documents arguments are not used here.
		/// </summary>
		internal CRuleFindNumberSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFindNumber rule)
		{
			InitializeComponent();
			foreach (ComboBoxEdit combo in new[] { lstIndexField, lstSourceField })
				combo.Properties.Items.AddRange(indexFieldNames);
			lstMatch.Properties.Items.AddRange(new[] { "All numbers", "The highest", "The lowest", "The first", "The last", "The highest or lowest (largest absolute value)" });

			// The target is set before the source, so that the stored source overrides the source
			// following the target.
			lstIndexField.Text = rule.IndexFieldName;
			lstSourceField.Text = rule.SourceFieldName;
			txtDescription.Text = rule.Description;
			chkWholeWord.Checked = rule.WholeWord;
			txtDecimalSeparator.Text = string.Concat(rule.DecimalSeparator);
			txtMinimumDecimals.Value = rule.MinimumDecimals;
			txtMaximumDecimals.Value = rule.MaximumDecimals;
			chkRange.Checked = rule.Range;
			txtMinimumValue.Text = rule.MinimumValue.ToString(CultureInfo.CurrentCulture);
			txtMaximumValue.Text = rule.MaximumValue.ToString(CultureInfo.CurrentCulture);
			lstMatch.SelectedIndex = (int)rule.MatchType;
			chkRange_CheckedChanged(null, EventArgs.Empty);
		}

		private void lstIndexField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The source follows the target while it still holds the target's previous choice.
			if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
				lstSourceField.SelectedIndex = lstIndexField.SelectedIndex;
			m_LastSelectedIndex = lstIndexField.SelectedIndex;
		}

		private void chkRange_CheckedChanged(object sender, EventArgs e)
		{
			txtMinimumValue.Enabled = lblValueTo.Enabled = txtMaximumValue.Enabled = chkRange.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// None keeps the dialog open when a check fails.
			DialogResult = DialogResult.None;
			try
			{
				if (-1 == lstIndexField.SelectedIndex)
				{
					lstIndexField.Focus();
					throw new Exception("Please select the index field to be set.");
				}
				if (-1 == lstSourceField.SelectedIndex)
				{
					lstSourceField.Focus();
					throw new Exception("Please select the source index field.");
				}
				if (0 == DecimalSeparator.Length)
				{
					txtDecimalSeparator.Focus();
					throw new Exception("Please type the decimal separator.");
				}
				if (MinimumDecimals > MaximumDecimals)
				{
					txtMaximumDecimals.Focus();
					throw new Exception("The maximum number of decimals may not be less than the minimum.");
				}
				foreach (TextEdit value in new[] { txtMinimumValue, txtMaximumValue })
				{
					decimal number;
					if (!decimal.TryParse(value.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
					{
						value.Focus();
						throw new Exception("Please enter a number.");
					}
				}
				if (Range && MinimumValue > MaximumValue)
				{
					txtMaximumValue.Focus();
					throw new Exception("The maximum value may not be less than the minimum.");
				}
				if (-1 == lstMatch.SelectedIndex)
				{
					lstMatch.Focus();
					throw new Exception("Please select the numbers to be kept.");
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text);
			}
		}

		private void InitializeComponent()
		{
			lblIndexField = new LabelControl { Location = new Point(13, 15), TabIndex = 0, Text = "Index field:" };
			lstIndexField = new ComboBoxEdit { Location = new Point(140, 12), Size = new Size(332, 20), TabIndex = 1, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lstIndexField.SelectedIndexChanged += lstIndexField_SelectedIndexChanged;
			lblSourceField = new LabelControl { Location = new Point(13, 41), TabIndex = 2, Text = "Source field:" };
			lstSourceField = new ComboBoxEdit { Location = new Point(140, 38), Size = new Size(332, 20), TabIndex = 3, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lblDescription = new LabelControl { Location = new Point(13, 67), TabIndex = 4, Text = "Description:" };
			txtDescription = new TextEdit { Location = new Point(140, 64), Size = new Size(332, 20), TabIndex = 5, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			chkWholeWord = new CheckEdit { Location = new Point(138, 90), Size = new Size(250, 19), TabIndex = 6, Properties = { Caption = "Match whole word" } };
			lblDecimalSeparator = new LabelControl { Location = new Point(13, 118), TabIndex = 7, Text = "Decimal separators:" };
			txtDecimalSeparator = new TextEdit { Location = new Point(140, 115), Size = new Size(60, 20), TabIndex = 8 };
			lblDecimals = new LabelControl { Location = new Point(13, 144), TabIndex = 10, Text = "Decimals:" };
			txtMinimumDecimals = new SpinEdit { Location = new Point(140, 141), Size = new Size(60, 20), TabIndex = 11, Properties = { MinValue = 0, MaxValue = 9 } };
			lblDecimalsTo = new LabelControl { Location = new Point(208, 144), TabIndex = 12, Text = "to" };
			txtMaximumDecimals = new SpinEdit { Location = new Point(230, 141), Size = new Size(60, 20), TabIndex = 13, Properties = { MinValue = 0, MaxValue = 9 } };
			chkRange = new CheckEdit { Location = new Point(11, 168), Size = new Size(125, 19), TabIndex = 14, Properties = { Caption = "Only from:" } };
			chkRange.CheckedChanged += chkRange_CheckedChanged;
			txtMinimumValue = new TextEdit { Location = new Point(140, 167), Size = new Size(100, 20), TabIndex = 15 };
			lblValueTo = new LabelControl { Location = new Point(248, 170), TabIndex = 16, Text = "to" };
			txtMaximumValue = new TextEdit { Location = new Point(270, 167), Size = new Size(100, 20), TabIndex = 17 };
			lblMatch = new LabelControl { Location = new Point(13, 196), TabIndex = 18, Text = "Keep:" };
			lstMatch = new ComboBoxEdit { Location = new Point(140, 193), Size = new Size(332, 20), TabIndex = 19, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			foreach (ComboBoxEdit combo in new[] { lstIndexField, lstSourceField, lstMatch })
			{
				combo.Properties.DropDownRows = 15;
				combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			}
			btnOK = new SimpleButton { Location = new Point(316, 226), Size = new Size(75, 23), TabIndex = 20, Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			btnOK.Click += btnOK_Click;
			btnCancel = new SimpleButton { Location = new Point(397, 226), Size = new Size(75, 23), TabIndex = 21, Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			SuspendLayout();
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(484, 261);
			Controls.AddRange(new Control[] { lblIndexField, lstIndexField, lblSourceField, lstSourceField, lblDescription, txtDescription, chkWholeWord, lblDecimalSeparator, txtDecimalSeparator,
				lblDecimals, txtMinimumDecimals, lblDecimalsTo, txtMaximumDecimals, chkRange, txtMinimumValue, lblValueTo, txtMaximumValue, lblMatch, lstMatch, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Find Number - Setup";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
