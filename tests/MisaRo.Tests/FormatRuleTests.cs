/*
 * Checks the text each format rule leaves in an index field, and once runs a set of format rules
 * through a released batch. Most tests go through Format, which applies one rule to a one-field
 * document. The host test writes a job and batch with HostRun, releases them and reads what the
 * downstream connector received.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Kofax.Eclipse.Base;
using MisaRo.Rules;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Format.Arabic;
using MisaRo.Rules.Format.Case;
using MisaRo.Rules.Format.Date;
using MisaRo.Rules.Format.Number;
using MisaRo.Rules.Format.Text;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The format rules, as the export's format step (BatchFormatted) applies them to a document,
	/// and once through the host's release.
	/// </summary>
	public class FormatRuleTests
	{
		/// <summary>
		/// Values are joined by "\n" and the result is split again with empty lines dropped, so a
		/// value the rule turns into nothing leaves no entry.
		/// </summary>
		static string[] Format(IFormatRule rule, params string[] values)
		{
			ICbDocument document = ExtractRuleTests.Document(1, new[] { "Field" }, new[] { string.Join("\n", values) });
			string value = new DocumentConverted(true, new List<IExporter>(), new GALRANIA.Common.ProgressSettings(), "1", "Job", null, "Batch", 1, 0, 0, DateTime.Now, document, new[] { rule }).GetIndexDataValue(0);
			return value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		static CRuleFormatNumber Number(bool leadingZeros, string group)
		{
			// With leading zeros on, Length 8 pads the integer part to eight digits: "7" gives
			// "00000007.00", and "1.234,5" with "," grouping gives "00,001,234.50".
			return new CRuleFormatNumber { IndexFieldName = "Field", OutputFormat = CRuleFormatNumber.NumberFormat.Number, DecimalSeparator = ".", Decimals = 2, GroupSeparator = group, LeadingZeros = leadingZeros, Length = 8 };
		}

		[Fact]
		public void FormatRulesRunInTheHostsRelease()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.ExtractRules = new IExtractRule[] { new CRuleFormatArabic { IndexFieldName = "Arabic" } };
			settings.FormatRules = new IFormatRule[]
			{
				new CRuleFormatCase { IndexFieldName = "Name", OutputCase = CRuleFormatCase.Case.Word },
				new CRuleFormatDate { IndexFieldName = "Date", SourceFormat = EvaluateDateInputFormat.Instance.Normalize("{DD}.{MM}.{YYYY}"), OutputFormat = EvaluateDateOutputFormat.Instance.Normalize("{YYYY}-{MM}-{DD}") },
				new CRuleFormatNumber { IndexFieldName = "Amount", OutputFormat = CRuleFormatNumber.NumberFormat.Number, DecimalSeparator = ".", Decimals = 2, GroupSeparator = "," },
				new CRuleFormatText { IndexFieldName = "Phone", OutputFormat = EvaluateTextOutputFormat.Instance.Normalize("({?}{?}) {*}") },
			};
			HostRun run = new HostRun("Arabic", "Name", "Date", "Amount", "Phone")
				.Document(new[] { "\u0641\u0627\u062A\u0648\u0631\u0629 123", "jOHN smith", "29.02.2024", "1.234.567,891", "0612345678" }, "Page")
				.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			// Each {?} takes one character and {*} takes the rest, so "0612345678" becomes "(06)
			// 12345678". "29.02.2024" passes because 2024 is a leap year.
			Assert.Equal(new[] { "123 \u0641\u0627\u062A\u0648\u0631\u0629", "John Smith", "2024-02-29", "1,234,567.89", "(06) 12345678" }, run.Fields.Select(f => run.Index(0)[f]));
		}

		[Fact]
		public void ArabicReversesTheRunsOfRightToLeftValuesOnly()
		{
			// Only the last two values change: their space-separated runs come out in reverse
			// order, and each run keeps its own characters.
			Assert.Equal(new[] { "Invoice 12 A", "45 \u05D0\u05D1 12 \u05D2", "\u05D2 12 \u05D0\u05D1" }, Format(new CRuleFormatArabic { IndexFieldName = "Field" }, "Invoice 12 A", "\u05D2 12 \u05D0\u05D1 45", "\u05D0\u05D1 12 \u05D2"));
		}

		[Theory]
		[InlineData(0, "ÉCOLE O'NEIL-SMITH")]
		[InlineData(1, "école o'neil-smith")]
		[InlineData(2, "École O'neil-smith")]
		public void CaseOfEachKind(int kind, string expected)
		{
			// Kind 2 capitalises the first letter after each space and lowers the rest, so
			// "o'Neil-SMITH" becomes "O'neil-smith".
			Assert.Equal(new[] { expected }, Format(new CRuleFormatCase { IndexFieldName = "Field", OutputCase = (CRuleFormatCase.Case)kind }, "éCOLE o'Neil-SMITH"));
		}

		[Fact]
		public void DateDropsValuesOutOfRangeOrNotInTheFormat()
		{
			var rule = new CRuleFormatDate { IndexFieldName = "Field", SourceFormat = EvaluateDateInputFormat.Instance.Normalize("{D}/{M}/{YY}"), OutputFormat = EvaluateDateOutputFormat.Instance.Normalize("{DD} {MMMM} {YYYY}") };
			string expected = new DateTime(2024, 3, 1).ToString("dd MMMM yyyy", CultureInfo.CurrentCulture);
			// Only "1/3/24" survives: 29 February 2023 does not exist, day 32 and month 13 are out
			// of range, and "1-3-24" uses other separators. The month name follows the current
			// culture, which is why the expected text is built with it.
			Assert.Equal(new[] { expected }, Format(rule, "1/3/24", "29/2/23", "32/1/24", "1-3-24", "1/13/24"));
		}

		[Theory]
		[InlineData(false, ",", "1234567,891", "1,234,567.89")]
		[InlineData(false, "", "-1'234.5", "-1234.50")]
		[InlineData(false, "", "20240101-0042", "42.00")]
		[InlineData(true, ",", "1.234,5", "00,001,234.50")]
		[InlineData(true, "", "7", "00000007.00")]
		[InlineData(false, ",", "no number", null)]
		public void NumberWithSeparators(bool leadingZeros, string group, string value, string expected)
		{
			// A value with no number leaves no line, so null stands for an empty result. In
			// "20240101-0042" only 42 is kept.
			Assert.Equal(null == expected ? new string[0] : new[] { expected }, Format(Number(leadingZeros, group), value));
		}

		[Fact]
		public void NumberAsCurrency()
		{
			NumberFormatInfo currency = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			currency.CurrencySymbol = "EUR";
			// Pattern 3 puts the symbol after the number with a space. "1234,5" then takes the
			// invariant culture's "," grouping and two decimals.
			currency.CurrencyPositivePattern = 3;
			var rule = new CRuleFormatNumber { IndexFieldName = "Field", CurrencyFormat = currency };
			Assert.Equal(new[] { "1,234.50 EUR" }, Format(rule, "1234,5"));
		}

		[Theory]
		[InlineData(0, "{?}{?}-{?}{?}", "1234567", "12-34")]
		[InlineData(1, "{?}{?}-{?}{?}", "1234567", "45-67")]
		[InlineData(1, "{?}{?}-{?}{?}", "12", "-12")]
		[InlineData(0, "BE {*}/{?}{?}", "12345", "BE 123/45")]
		public void TextLaysTheValueIntoTheFormat(int alignment, string format, string value, string expected)
		{
			var rule = new CRuleFormatText { IndexFieldName = "Field", OutputFormat = EvaluateTextOutputFormat.Instance.Normalize(format), HAlignment = (CRuleFormatText.Alignment)alignment };
			// Alignment 0 fills the placeholders from the value's start and 1 from its end:
			// "1234567" gives "12-34" or "45-67", and "12" right-aligned leaves the first two {?}
			// empty. {*} takes whatever the trailing {?} leave, so "12345" gives "BE 123/45".
			Assert.Equal(new[] { expected }, Format(rule, value));
		}
	}
}
