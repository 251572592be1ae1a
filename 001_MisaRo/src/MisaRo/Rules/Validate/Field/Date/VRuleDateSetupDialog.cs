using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Date
{
	/// <summary>
	/// Setup of the date rule: the shared field, zone and OCR settings, the blank checks and the
	/// cursor, the date mask with its minimum length, and the earliest and latest date: today, no
	/// limit, this year's first or last day or another field's date, plus or minus some days.
	/// VRuleDate.Setup keeps the rule's own FirstDocument, so that check isn't offered.
	/// </summary>
	internal class VRuleDateSetupDialog : VRuleSetupDialog
	{
		private readonly TextEdit txtMask;
		private readonly SpinEdit txtMinimumLength, txtMinimumDays, txtMaximumDays;
		private readonly ComboBoxEdit lstMinimum, lstMinimumPlus, lstMaximum, lstMaximumPlus;

		public VRuleDateSetupDialog(IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleDate rule)
			: base(rule.Name, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames, false)
		{
			SetRule(rule.IndexFieldName, rule.Label, rule.Description, rule.PageIndex, rule.SelectionType, rule.ClipCm, rule.ImageSizeCm, rule.Alignment, rule.View, rule.Ocr, rule.OcrSettings,
				rule.AlwaysCheck, rule.FirstDocument, rule.Required, rule.BatchLevel, rule.Sticky, rule.CheckSticky, rule.StickyStartValue, rule.StickySave, rule.ZoomType, rule.FontSize);
			AddEntryRows(rule.CheckBlank, rule.CheckNotBlank, rule.CursorInfo);
			txtMask = AddText("Date mask:", EvaluateDateInputFormat.Instance.Localize(rule.Mask), 200);
			EvaluateDateInputFormat.Instance.UpdateMenu(AddMenu(AddBeside(new SimpleButton { Text = "..." }, 60)), delegate(object sender, ItemClickEventArgs e) { EvaluateText.UpdateText(txtMask, e.Item); });
			txtMinimumLength = AddSpin("Minimum length:", rule.MinimumLength, 0, 99);
			// The list position is the stored value plus 3: -3 today, -2 no limit, -1 this year's
			// first or last day, from 0 the index of the field whose date is the limit.
			lstMinimum = AddList("Earliest date:", Limits("First day of this year", indexFieldNames), rule.MinimumValue + 3);
			lstMinimumPlus = AddList("Days:", new object[] { "plus", "minus" }, rule.MinimumPlus ? 0 : 1, 70);
			txtMinimumDays = Days(rule.MinimumDays);
			lstMaximum = AddList("Latest date:", Limits("Last day of this year", indexFieldNames), rule.MaximumValue + 3);
			lstMaximumPlus = AddList("Days:", new object[] { "plus", "minus" }, rule.MaximumPlus ? 0 : 1, 70);
			txtMaximumDays = Days(rule.MaximumDays);
		}

		internal string Mask { get { return EvaluateDateInputFormat.Instance.Normalize(txtMask.Text.Trim()); } }
		internal int MinimumLength { get { return (int)txtMinimumLength.Value; } }
		internal int MinimumValue { get { return lstMinimum.SelectedIndex - 3; } }
		internal bool MinimumPlus { get { return 0 == lstMinimumPlus.SelectedIndex; } }
		internal int MinimumDays { get { return (int)txtMinimumDays.Value; } }
		internal int MaximumValue { get { return lstMaximum.SelectedIndex - 3; } }
		internal bool MaximumPlus { get { return 0 == lstMaximumPlus.SelectedIndex; } }
		internal int MaximumDays { get { return (int)txtMaximumDays.Value; } }

		private static object[] Limits(string year, string[] indexFieldNames)
		{
			List<object> limits = new List<object> { "Today", "No limit", year };
			limits.AddRange(indexFieldNames);
			return limits.ToArray();
		}

		private SpinEdit Days(int days)
		{
			SpinEdit spin = AddBeside(new SpinEdit(), 70);
			spin.Properties.MaxValue = 36500;
			spin.Value = days;
			return spin;
		}

		protected override void CheckSettings()
		{
			if (0 == txtMask.Text.Trim().Length)
			{
				txtMask.Focus();
				throw new Exception("Please enter the date mask.");
			}
			try
			{
				// The mask must read back a date it writes.
				int chars;
				EvaluateDateInputFormat.Instance.Evaluate(Mask, EvaluateDateOutputFormat.Instance.Evaluate(Mask, new DateTime(2001, 12, 31)), out chars);
			}
			catch (Exception)
			{
				txtMask.Focus();
				throw new Exception("The date mask is not valid.");
			}
			foreach (ComboBoxEdit list in new ComboBoxEdit[] { lstMinimum, lstMaximum })
			{
				if (-1 == list.SelectedIndex)
				{
					list.Focus();
					throw new Exception("Please select the earliest and the latest date.");
				}
			}
			// Limits of today and this year can be compared here; a field's date only while indexing.
			if ((-3 == MinimumValue || -1 == MinimumValue) && (-3 == MaximumValue || -1 == MaximumValue)
				&& Limit(MinimumValue, MinimumPlus, MinimumDays, new DateTime(DateTime.Today.Year, 1, 1)) > Limit(MaximumValue, MaximumPlus, MaximumDays, new DateTime(DateTime.Today.Year, 12, 31)))
			{
				lstMinimum.Focus();
				throw new Exception("The earliest date may not be later than the latest date.");
			}
		}

		private static DateTime Limit(int value, bool plus, int days, DateTime year)
		{
			return (-3 == value ? DateTime.Today : year).AddDays(plus ? days : -days);
		}
	}
}
