/*
 * Tests the Validate tab's rules on in-memory documents, on a ValidationDialog built over a batch,
 * and on full releases through HostRun. Single rules are checked by calling IsValid directly,
 * where the last argument stands for the operator having confirmed the field, and the result is
 * read back from ErrorText. Screen tests go through Validate, which calls StartValidate on every
 * rule before the dialog is constructed, because the dialog's constructor already runs the rules.
 * Export tests set MetaToolSettings, release the batch and inspect the exit code, the exported
 * index values and the connector folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kofax.Eclipse.Base;
using MisaRo.Rules;
using MisaRo.Rules.Format.Number;
using MisaRo.Rules.Validate;
using MisaRo.Rules.Validate.Field.Date;
using MisaRo.Rules.Validate.Field.MultiLine;
using MisaRo.Rules.Validate.Field.Number;
using MisaRo.Rules.Validate.Field.QuickChoice;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The Validate tab: the rules' decisions as the validation screen takes them (its constructor
	/// runs the rules over the batch, as BatchValidated builds it), each rule's checks as the
	/// screen calls them, and the export of a checked batch through the host.
	/// </summary>
	public class ValidateRuleTests
	{
		/// <summary>A document with the values of fields Field0, Field1, ….</summary>
		internal static ICbDocument Document(int number, params string[] values)
		{
			// Each value gets a fresh Guid and a label Field0, Field1, … by its position, so
			// Document(1, "a", "b") has labels Field0 and Field1; the document has no pages.
			return new DocumentFromDisk { m_Number = number, m_IndexId = values.Select(v => Guid.NewGuid()).ToArray(), m_IndexLabel = values.Select((v, i) => "Field" + i).ToArray(), m_IndexValue = values, m_Page = new IPage[0] };
		}

		/// <summary>
		/// Ref needs three letters then three digits; Amount is a comma-decimal number with up to 2
		/// decimals, and these tests rely on its bounds of 1 to 10000.
		/// </summary>
		static IValidateRule[] RefAndAmount()
		{
			return new IValidateRule[]
			{
				new VRuleText { IndexFieldName = "Ref", Label = "Ref", Mask = ValidateMask.Instance.Normalize("{A[3]}{9[3]}") },
				new VRuleNumber { IndexFieldName = "Amount", Label = "Amount", DecimalSeparator = ",", Decimals = 2 },
			};
		}

		// The screen doesn't open; the format rules of the Validate tab run on the checked batch.
		[Fact]
		public void ValidBatchPassesWithoutTheScreen()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.ValidateRules = RefAndAmount();
			settings.FormatRules = new IFormatRule[] { new CRuleFormatNumber { IndexFieldName = "Amount", OutputFormat = CRuleFormatNumber.NumberFormat.Number, DecimalSeparator = ".", Decimals = 2 } };
			// Lower-case "xyz789" still passes the letter mask, and "10000" passes because the
			// upper bound counts as allowed.
			HostRun run = new HostRun("Ref", "Amount").Document(new[] { "ABC123", "12,5" }, "1").Document(new[] { "xyz789", "10000" }, "2").Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			// The format rule rewrites the accepted values: "12,5" becomes "12.50", and "10000"
			// becomes "10,000.00" with a grouping comma.
			Assert.Equal(new[] { "12.50", "10,000.00" }, Enumerable.Range(0, 2).Select(i => run.Index(i)["Amount"]));
		}

		[Fact]
		public void InvalidDocumentsGoToTheirOwnConnectorWithTheError()
		{
			// Only document 1 passes: "AB1234" has a digit where the mask's third letter should
			// be, and "0,50" is below the Amount minimum of 1.
			HostRun run = new HostRun("Ref", "Amount", "Error").Document(new[] { "ABC123", "12,50", "" }, "1").Document(new[] { "AB1234", "12,50", "" }, "2").Document(new[] { "XYZ789", "0,50", "" }, "3");
			MetaToolSettings settings = HostRun.Settings();
			settings.ValidateRules = RefAndAmount();
			settings.ValidateExportInvalidBatches = true;
			settings.InvalidErrorField = "Error";
			// Valid documents go to the "valid" folder through connector 1, and refused ones to
			// "invalid" through connector 2.
			settings.Connector[1] = HostRun.FolderConnector(Path.Combine(run.Folder, "valid"));
			settings.Connector[2] = HostRun.FolderConnector(Path.Combine(run.Folder, "invalid"));
			run.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			// All three documents are exported, the refused ones included, because
			// ValidateExportInvalidBatches is set.
			Assert.Equal(3, run.Exported().Length);
			Assert.Single(Directory.GetDirectories(Path.Combine(run.Folder, "valid", "batch")));
			// Sorting by folder name keeps the two refused documents in a fixed order, and from
			// each one's index.txt only the line holding the Error field is kept.
			string[] errors = Directory.GetDirectories(Path.Combine(run.Folder, "invalid", "batch")).OrderBy(d => d)
				.Select(d => File.ReadAllLines(Path.Combine(d, "index.txt")).Single(l => l.StartsWith("Error="))).ToArray();
			// Only the first line of each error is compared, since the text can continue on
			// further lines.
			Assert.Equal(new[] { "Error=Ref: The value doesn't match the validation mask:", "Error=Amount: The value may not be lower than 1." }, errors.Select(e => e.Split('\r', '\n')[0]));
			// The document that passed keeps an empty Error field.
			Assert.Equal("", run.Index(0)["Error"]);
		}

		internal static ValidationDialog Validate(ICbBatch batch, bool validateFailedBatch, params IValidateRule[] rules)
		{
			// StartValidate gets one empty string for every index field label.
			string[] labels = Enumerable.Range(0, batch.IndexFieldCount).Select(i => batch.GetIndexField(i).Label).ToArray();
			List<object> shared = new List<object>();
			// The rules share the one shared list, passed by ref, and StartValidate must have run
			// on each rule before the dialog runs them.
			foreach (IValidateRule rule in rules)
				rule.StartValidate("Job", batch.Name, batch.DocumentCount, 0, 0, DateTime.Now, labels, labels.Select(l => "").ToArray(), ref shared);
			return new ValidationDialog("Job", batch, "CB_Export_MetaTool_0", rules, validateFailedBatch, false, false, false, "", 30, false);
		}

		// The screen is shown for a refused document, and for a saved batch the operator chose to
		// validate again (RecoverBatchDialog's OK).
		[Theory]
		[InlineData("b", false, true)]
		[InlineData("", false, false)]
		[InlineData("b", true, false)]
		public void ScreenIsNeededForARefusedDocumentOrARevalidatedBatch(string second, bool validateFailedBatch, bool valid)
		{
			// Two documents with "a" and second; with a blank second value the Required rule
			// refuses document 2, while validateFailedBatch makes BatchIsValid false even when
			// every value passes.
			using (ValidationDialog dialog = Validate(new DocumentBatch(new[] { "Name" }, new[] { "a" }, new[] { second }), validateFailedBatch, new VRuleText { IndexFieldName = "Name", Required = true }))
				Assert.Equal(valid, dialog.BatchIsValid());
		}

		// An empty sticky field takes the value before, counted up.
		[Fact]
		public void StickyIncrementCountsOnFromDocumentToDocument()
		{
			// The first document sets "INV0099"; the two blank documents after it are filled by
			// the sticky rule.
			ICbBatch batch = new DocumentBatch(new[] { "Ref" }, new[] { "INV0099" }, new[] { "" }, new[] { "" });
			using (ValidationDialog dialog = Validate(batch, false, new VRuleText { IndexFieldName = "Ref", Sticky = true, Increment = true }))
			{
				Assert.True(dialog.BatchIsValid());
				// Documents are read at positions 1 to 3; the count goes up by one each time and
				// keeps the four digits: INV0100, then INV0101.
				Assert.Equal(new[] { "INV0099", "INV0100", "INV0101" }, Enumerable.Range(1, 3).Select(d => dialog.Batch.GetDocument(d).GetIndexDataValue(0)));
			}
		}

		// Blank and confirmation checks of the Text rule (the other rules share them); checked is
		// the operator's Enter on the field.
		[Theory]
		[InlineData(true, false, false, "", true, false)]
		[InlineData(false, false, false, "", false, false)]
		[InlineData(false, false, false, "", true, true)]
		[InlineData(false, true, false, "x", false, false)]
		[InlineData(false, false, true, "x", false, false)]
		[InlineData(false, false, true, "x", true, true)]
		public void TextBlankAndConfirmation(bool required, bool checkNotBlank, bool alwaysCheck, string value, bool checkStatus, bool valid)
		{
			// Reading the rows: a required blank is refused even when confirmed, and an optional
			// blank passes only once confirmed. CheckNotBlank refuses an unconfirmed "x", and
			// AlwaysCheck passes "x" only when confirmed.
			VRuleText rule = new VRuleText { Required = required, CheckNotBlank = checkNotBlank, AlwaysCheck = alwaysCheck };
			Assert.Equal(valid, rule.IsValid(null, Document(1, value), 0, value, new[] { value }, checkStatus));
		}

		// 2 letters, a literal "-" (any case), 3 digits, a letter or digit, a custom character
		// (letters and "-,." by default); at least 7 characters.
		[Theory]
		[InlineData("ab-123Z.", "")]
		[InlineData("AB-123Z", "")]
		[InlineData("AB-12AZ.", "The value doesn't match the validation mask:")]
		[InlineData("AB_123Z.", "The value doesn't match the validation mask:")]
		[InlineData("AB-123Z!", "The value doesn't match the validation mask:")]
		[InlineData("AB-123Z.9", "The value doesn't match the validation mask:")]
		[InlineData("AB-123", "The length of the value must be at least 7.")]
		public void TextMask(string value, string error)
		{
			// "AB-123Z" passes without the trailing custom character, so a value may stop early in
			// the mask, while MinimumLength 7 refuses the six-character "AB-123". A character
			// beyond the mask, as in "AB-123Z.9", is refused.
			VRuleText rule = new VRuleText { Mask = ValidateMask.Instance.Normalize("{A[2]}-{9[3]}{X}{C}"), MinimumLength = 7 };
			rule.IsValid(null, Document(1, value), 0, value, new[] { value }, true);
			// Only the part before the first CR is compared, so any text after the mask message is
			// ignored.
			Assert.Equal(error, rule.ErrorText.Split('\r')[0]);
		}

		[Fact]
		public void ACustomCharacterThatAllowsNothingStillReportsTheMask()
		{
			string mask = ValidateMask.Instance.Normalize("{C}");
			// No letters and no characters are allowed, so no value at all can match the {C}
			// position.
			CustomCharacterMask nothing = new CustomCharacterMask { LowercaseLetter = false, UppercaseLetter = false, Characters = new string[0] };
			VRuleText rule = new VRuleText { Mask = mask, CustomCharacterMask = nothing };
			Assert.False(rule.IsValid(null, Document(1, "x"), 0, "x", new[] { "x" }, true));
			Assert.StartsWith("The value doesn't match the validation mask:", rule.ErrorText);
			// VRuleDatabase.ValidateType, given the same mask and custom character mask, is
			// expected to begin with the same message.
			Assert.StartsWith("The value doesn't match the validation mask:", Rules.Validate.Field.Database.VRuleDatabase.ValidateType("B", Document(1, "x"), "", "x", new TextTypeFormat(), mask, 0, nothing));
		}

		[Theory]
		[InlineData("12,5", "")]
		[InlineData("-0", "The value may not be lower than 1.")]
		[InlineData("10000,01", "The value may not be greater than 10000.")]
		[InlineData("12,505", "The value must be numeric, with up to 2 decimals.")]
		[InlineData("12.5", "The value must be numeric, with up to 2 decimals.")]
		public void NumberRangeAndDecimals(string value, string error)
		{
			// The bounds of 1 and 10000 are not set here, so "-0" is refused as too low and
			// "10000,01" as too high. "12,505" has three decimals and "12.5" uses the wrong
			// separator, so both get the numeric message.
			VRuleNumber rule = new VRuleNumber { DecimalSeparator = ",", Decimals = 2 };
			rule.IsValid(null, Document(1, value), 0, value, new[] { value }, true);
			Assert.Equal(error, rule.ErrorText);
		}

		// From the date in field 1 up to today.
		[Theory]
		[InlineData("15.03.2024", "")]
		[InlineData("28.02.2024", "The value may not be lower than ")]
		[InlineData("01.01.2999", "The value may not be greater than ")]
		[InlineData("30.02.2024", "The value is not a valid date")]
		[InlineData("15/03/2024", "The value is not a valid date")]
		[InlineData("15.03.20245", "The length of the value may not exceed 10.")]
		public void DateRangeAndMask(string value, string error)
		{
			// The maximum length of 10 comes from the mask's own length: "15.03.20245" has 11
			// characters.
			VRuleDate rule = new VRuleDate { Mask = EvaluateDateInputFormat.Instance.Normalize("{DD}.{MM}.{YYYY}"), MinimumValue = 1, MaximumValue = -3 };
			// Field 1 holds 01.03.2024, the lower bound, so 28.02.2024 is refused while 15.03.2024
			// passes.
			string[] values = { value, "01.03.2024" };
			rule.IsValid(null, Document(1, values), 0, value, values, true);
			Assert.StartsWith(error, rule.ErrorText);
			// Besides the prefix check, this makes sure a passing value leaves ErrorText empty and
			// a refused one does not.
			Assert.Equal("" == error, "" == rule.ErrorText);
		}

		// Two or three lines, each a BSN; fewer than three lines are confirmed by the operator.
		[Theory]
		[InlineData("111222333\n111222333\n111222333", false, "")]
		[InlineData("111222333\n111222333", true, "")]
		[InlineData("111222333\n111222333", false, "The value must be validated.")]
		[InlineData("111222333", true, "There must be at least 2 lines.")]
		[InlineData("111222333\n111222333\n111222333\n111222333", true, "There may not be more than 3 lines.")]
		[InlineData("111222333\r\n111222334", true, "Line 2: Invalid BSN")]
		public void MultiLineCountsAndTextTypePerLine(string value, bool checkStatus, string error)
		{
			// With CheckIfNotMaxiLineCount set, two lines pass only when checkStatus is true,
			// while three lines pass without it.
			VRuleMultiLine rule = new VRuleMultiLine { MinimumLineCount = 2, MaximumLineCount = 3, CheckIfNotMaxiLineCount = true, TextType = new TextTypeBsn() };
			rule.IsValid(null, Document(1, value), 0, value, new[] { value }, checkStatus);
			Assert.Equal(error, rule.ErrorText);
		}

		// The screen shows a field's state again on every change; a valid and an invalid value keep their lines.
		[Theory]
		[InlineData("111222333\n123456782")]
		[InlineData("111222333\n123456789")]
		public void MultiLineValueKeepsItsLinesWhenShownAgain(string value)
		{
			VRuleMultiLine rule = new VRuleMultiLine { MinimumLineCount = 2, MaximumLineCount = 3, TextType = new TextTypeBsn() };
			ICbDocument document = Document(1, value);
			// The control is built for field 0 and reads the document through the delegate.
			using (rule.CreateControl("Batch", () => document, 0))
			{
				rule.Text = value;
				for (int i = 0; i < 3; i++)
					rule.ShowValidity(null, document, 0, new[] { rule.Text });
				Assert.Equal(value, rule.Text);
			}
		}

		// Check boxes take one or two options; a radio choice one option (required by default).
		[Theory]
		[InlineData(false, "a\nc", "")]
		[InlineData(false, "x", "Please select between 1 and 2 options.")]
		[InlineData(false, "a\nb\nc", "Please select between 1 and 2 options.")]
		[InlineData(true, "b", "")]
		[InlineData(true, "x", "Please select an option.")]
		[InlineData(true, "", "This field is required. Please select an option.")]
		public void QuickChoiceSelections(bool radio, string value, string error)
		{
			VRuleQuickChoice rule = new VRuleQuickChoice { Radio = radio, MinimumSelections = 1, MaximumSelections = 2 };
			// Each option pairs a caption with a value; a selection is written as the selected
			// values joined by newlines, as in "a\nc".
			rule.Options = new[] { new QuickChoiceOption("A", "a"), new QuickChoiceOption("B", "b"), new QuickChoiceOption("C", "c") };
			// "x" is not among a, b and c, so it is refused, and three selections go over
			// MaximumSelections 2.
			rule.IsValid(null, Document(1, value), 0, value, new[] { value }, true);
			Assert.Equal(error, rule.ErrorText);
		}
	}
}
