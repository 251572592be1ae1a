/*
 * Runs extract rules over a document built from field labels, values and page image files, as the
 * export does: Extract calls StartExtract on each rule, converts the document through
 * DocumentConverted, reads back every index value and calls EndExtract. Page draws temporary 1-bit
 * TIFF pages, whose paths m_Files keeps so Dispose can delete them after the test. Mask and Text
 * turn masks and expressions as typed into the normalized form the rules store. One test runs the
 * rules through the host's release via HostRun. The last test drives the ExtractSetup control
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRo.Controls;
using MisaRo.Rules;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Extract.Edit.CalcDate;
using MisaRo.Rules.Extract.Edit.CalcNumber;
using MisaRo.Rules.Extract.Edit.KeepCharacters;
using MisaRo.Rules.Extract.Edit.RemoveCharacters;
using MisaRo.Rules.Extract.Edit.RemoveText;
using MisaRo.Rules.Extract.Edit.ReplaceText;
using MisaRo.Rules.Extract.Edit.SetFieldValue;
using MisaRo.Rules.Extract.Extract.BlankDetection;
using MisaRo.Rules.Extract.Extract.MarkDetection;
using MisaRo.Rules.Extract.Find.LineLineNumber;
using MisaRo.Rules.Extract.Find.LineMask;
using MisaRo.Rules.Extract.Find.Number;
using MisaRo.Rules.Extract.Find.WordMask;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The Extract tab's rules, applied to a document as the export applies them (StartExtract,
	/// DocumentConverted, EndExtract), once through the host's release, and through the setup's
	/// "Test up to this rule".
	/// </summary>
	public class ExtractRuleTests : IDisposable
	{
		/// <summary>
		/// Paths written by Page; xUnit makes a new instance for each test and disposes it after,
		/// so each test deletes only its own files.
		/// </summary>
		readonly List<string> m_Files = new List<string>();

		public void Dispose()
		{
			m_Files.ForEach(File.Delete);
		}

		/// <summary>
		/// The index values (several joined with "\n") of a document with these fields and pages
		/// after the rules.
		/// </summary>
		internal static string[] Extract(IExtractRule[] rules, string[] fields, string[] values, params string[] pages)
		{
			// StartExtract comes before the conversion and EndExtract sits in the finally, so the
			// rules' end step still runs when a rule throws inside DocumentConverted, as in
			// RuleErrorNamesTheDocumentAndTheRulesPlace.
			foreach (IExtractRule rule in rules)
				rule.StartExtract();
			try
			{
				// A batch of one document whose page counts equal the pages given; the date
				// 2024-02-29 is what {Year}{Month}{Day} yields in
				// SetFieldValueWithExpressionsAndCondition ("20240229").
				ICbDocument converted = new DocumentConverted(true, new List<IExporter>(), new ProgressSettings(), "1", "Job", null, "Batch", 1, pages.Length, pages.Length, new DateTime(2024, 2, 29), Document(1, fields, values, pages), rules);
				// Values are read by position from 0 to IndexDataCount - 1, so the array follows
				// the order of the fields passed in.
				return Enumerable.Range(0, converted.IndexDataCount).Select(converted.GetIndexDataValue).ToArray();
			}
			finally
			{
				foreach (IExtractRule rule in rules)
					rule.EndExtract();
			}
		}

		static string Extract(IExtractRule rule, string source)
		{
			// Source holds the input and Target starts as "old"; only Target's value is returned.
			return Extract(new[] { rule }, new[] { "Source", "Target" }, new[] { source, "old" })[1];
		}

		internal static ICbDocument Document(int number, string[] fields, string[] values, params string[] pages)
		{
			// Each page gets number and sheet number i + 1 (one page a sheet) and the given path
			// as its OutputFileName; tests that read only index text pass no pages.
			return new DocumentFromDisk
			{
				m_Number = number, m_IndexId = fields.Select(f => Guid.NewGuid()).ToArray(), m_IndexLabel = fields, m_IndexValue = values,
				m_Page = pages.Select((p, i) => (IPage)new PageFromDisk { m_Number = i + 1, m_SheetNumber = i + 1, m_OutputFileName = p, m_Properties = new Dictionary<string, string>() }).ToArray()
			};
		}

		/// <summary>
		/// A white 200 dpi page with black boxes (in pixels), saved as a 1-bit TIFF.
		/// </summary>
		string Page(int width, int height, params Rectangle[] boxes)
		{
			// The "N" format gives the GUID as 32 hex digits without hyphens, so names don't
			// collide between tests.
			string file = Path.Combine(Path.GetTempPath(), "misaro-" + Guid.NewGuid().ToString("N") + ".tif");
			m_Files.Add(file);
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				// At 200 dpi a pixel is 2.54 / 200 = 0.0127 cm, the factor the blank and mark
				// detection tests convert with.
				bitmap.SetResolution(200, 200);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.White);
					foreach (Rectangle box in boxes)
						graphics.FillRectangle(Brushes.Black, box);
				}
				// The drawing is converted to 1 bit a pixel before saving, so the rules read a
				// bitonal image like a scanned page.
				Tiff.FromImage(bitmap.ToPixelFormat(PixelFormat.Format1bppIndexed)).Save(file);
			}
			return file;
		}

		static string Mask(string mask)
		{
			// The same normalized mask also feeds ExpandedMask in FindLineMaskCharacters, so
			// AcceptLength matches what the rule reads.
			return ValidateMask.Instance.Normalize(mask);
		}

		static string Text(string text)
		{
			return EvaluateSetFieldValue.Instance.Normalize(text);
		}

		[Fact]
		public void ExtractRulesRunInTheHostsRelease()
		{
			MetaToolSettings settings = HostRun.Settings();
			// The separator joins multi-value fields on their way to the downstream connector, so
			// "Lines" arrives as "1ne|tw2" rather than joined with "\n".
			settings.LineSeparator = "|";
			settings.ExtractRules = new IExtractRule[]
			{
				new CRuleFindWordMask { IndexFieldName = "Ref", SourceFieldName = "Text", CheckType = new TextTypeBsn() },
				new CRuleFindWordMask { IndexFieldName = "Lines", SourceFieldName = "Text", AcceptWords = new[] { "one", "two" } },
				new CRuleEditReplaceText { IndexFieldName = "Lines", TextBy = new[] { new TextBy(Text("o"), Text("{Line number}")) } },
				new CRuleEditSetFieldValue { IndexFieldName = "Name", Value = Text("{Batch name}-{Document number}"), Condition = CRuleEditSetFieldValue.ApplyCondition.Empty },
			};
			HostRun run = new HostRun("Text", "Ref", "Lines", "Name")
				.Document(new[] { "BSN 111222334 or 111222333 for one two", "", "", "" }, "Page")
				.Document(new[] { "none", "", "", "Kept" }, "Page")
				.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			// Traced: the BSN check passes over 111222334 and takes 111222333; the word rule keeps
			// lines "one" and "two", and replacing "o" by {Line number} gives "1ne" and "tw2";
			// Name is empty, so it becomes the host's batch name and document number.
			Assert.Equal(new[] { "111222333", "1ne|tw2", "batch-1" }, new[] { "Ref", "Lines", "Name" }.Select(f => run.Index(0)[f]));
			// The second document's Name isn't empty, so the Empty condition leaves "Kept".
			Assert.Equal("Kept", run.Index(1)["Name"]);
		}

		[Theory]
		[InlineData(1654, 2339, 400, 0, 408)]
		[InlineData(1654, 2339, 2339, 0, 2339)]
		[InlineData(300, 300, 100, 0, 102)]
		[InlineData(300, 300, 100, 1, -1)]
		public void BlankDetectionGivesTheFirstBlankRowBelowTheContent(int width, int height, int content, int pageIndex, int blankRow)
		{
			var rule = new CRuleExtractBlankDetection { IndexFieldName = "Target", PageIndex = pageIndex };
			// A negative blankRow means the field ends up empty; otherwise the pixel row becomes
			// cm and then local units, e.g. 408 * 2.54 / 200 = 5.1816 cm before CmToLocal.
			string expected = 0 > blankRow ? string.Empty : Utilities.CmToLocal(blankRow * 2.54F / 200).ToString();
			// The box covers rows 0 to content - 1 and stays 50 pixels from each side; page index
			// 1 of a one-page document finds no page, so the result is empty.
			Assert.Equal(expected, Extract(new IExtractRule[] { rule }, new[] { "Target" }, new[] { "old" }, Page(width, height, new Rectangle(50, 0, width - 100, content)))[0]);
		}

		[Fact]
		public void MarkDetectionTellsAMarkedZoneFromABlankOne()
		{
			// The box spans 200 to 300 pixels, i.e. 2.54 to 3.81 cm: inside zone A (2.4 to 3.9
			// cm), far from zone B at 8 cm, and inside C (1.5 to 7.5 cm).
			string page = Page(1654, 2339, new Rectangle(200, 200, 100, 100));
			var marked = new CRuleExtractMarkDetection { IndexFieldName = "A", SelectionCm = new RectangleF(2.4f, 2.4f, 1.5f, 1.5f) };
			var blank = new CRuleExtractMarkDetection { IndexFieldName = "B", SelectionCm = new RectangleF(8f, 8f, 1.5f, 1.5f) };
			var lowLevel = new CRuleExtractMarkDetection { IndexFieldName = "C", SelectionCm = new RectangleF(1.5f, 1.5f, 6f, 6f), BlackLevel = 40, ValueIfWhite = "", ClearIfBlank = false };
			// With BlackLevel 40 the box in C's larger zone doesn't count as a mark, and since
			// ClearIfBlank is false C keeps "old" instead of ValueIfWhite.
			Assert.Equal(new[] { "MARKED", "UNMARKED", "old" }, Extract(new IExtractRule[] { marked, blank, lowLevel }, new[] { "A", "B", "C" }, new[] { "", "", "old" }, page));
		}

		[Fact]
		public void FindLineWithMaskWordsAndLineNumber()
		{
			var mask = new CRuleFindLineMask { IndexFieldName = "Mask", SourceFieldName = "Text", AcceptMask = Mask("INV{9[4]}"), AcceptLength = 7 };
			var words = new CRuleFindLineMask { IndexFieldName = "Words", SourceFieldName = "Text", AcceptWords = new[] { "total" }, RejectWords = new[] { "sub" }, Lines = CRuleFindLineMask.LineSelection.Second };
			var number = new CRuleFindLineLineNumber { IndexFieldName = "Number", SourceFieldName = "Text", LineNumbers = "1, -1" };
			string text = "Acme Ltd\nInvoice INV1234 of May\nsub total\n10.00\nTotal\n12.00";
			// Traced: the mask accepts the line with INV1234; the words rule rejects "sub total"
			// for its "sub" and gives "12.00" for "Total"; "1, -1" takes the first and the last
			// line.
			Assert.Equal(new[] { text, "Invoice INV1234 of May", "12.00", "Acme Ltd\n12.00" },
				Extract(new IExtractRule[] { mask, words, number }, new[] { "Text", "Mask", "Words", "Number" }, new[] { text, "", "", "" }));
		}

		[Theory]
		[InlineData("{9[3]}-{A[2]}", "12-ab\n123-ab\n123-a1", "123-ab")]
		[InlineData("{X[3]}{?}", "a1_%\nab1_\n_ab1", "ab1_")]
		[InlineData("{C[4]}", "ab1c\nA-b.\nab c", "A-b.")]
		[InlineData("INV{9}", "inv1\nINVx", "inv1")]
		public void FindLineMaskCharacters(string mask, string source, string expected)
		{
			// ExpandedMask gives the mask's length in characters, e.g. 6 for "{9[3]}-{A[2]}".
			Assert.Equal(expected, Extract(new CRuleFindLineMask { IndexFieldName = "Target", SourceFieldName = "Source", AcceptMask = Mask(mask), AcceptLength = new ExpandedMask(Mask(mask)).Length }, source));
		}

		[Fact]
		public void MaskMatchesASpaceBetweenWordsOnlyWhereItExpectsOne()
		{
			CustomCharacterMask lettersAndSpace = new CustomCharacterMask { Characters = new[] { " " } };
			var line = new CRuleFindLineMask { IndexFieldName = "Target", SourceFieldName = "Source", AcceptMask = Mask("{C[5]}"), AcceptLength = 5, AcceptCustomCharacterMask = lettersAndSpace };
			var word = new CRuleFindWordMask { IndexFieldName = "Target", SourceFieldName = "Source", AcceptMask = Mask("{C[5]}"), AcceptLength = 5, AcceptCustomCharacterMask = lettersAndSpace };
			// With a space in the custom characters, "{C[5]}" still skips "ab cd" and finds
			// "abcde", for a line and for a word alike.
			Assert.Equal("abcde", Extract(line, "xyz ab cd\nabcde"));
			Assert.Equal("abcde", Extract(word, "xyz ab cd abcde"));
			// A literal space in the mask does match, so both lines that contain "ab cd" are
			// returned whole.
			Assert.Equal("xyz ab cd\nab cd", Extract(new CRuleFindLineMask { IndexFieldName = "Target", SourceFieldName = "Source", AcceptMask = Mask("{A[2]} {A[2]}"), AcceptLength = 5 }, "xyz ab cd\nab cd"));
		}

		[Fact]
		public void RuleErrorNamesTheDocumentAndTheRulesPlace()
		{
			var disabled = new CRuleEditKeepCharacters { On = false, IndexFieldName = "Missing" };
			var rule = new CRuleFindLineMask { IndexFieldName = "Target", SourceFieldName = "Source", AcceptMask = Mask("{9}") };
			Exception e = Assert.Throws<Exception>(() => Extract(new IExtractRule[] { disabled, rule }, new[] { "Source", "Target" }, new[] { "1", "" }));
			// The disabled first rule raises nothing for its missing field but still counts in the
			// numbering, so the error names rule 2; AcceptLength left unset gives the minimum
			// length message.
			Assert.Equal("Document 1, rule 2 (Find line with Mask / Words): The Accept minimum length must be at least 1.", e.Message);
		}

		[Fact]
		public void FindNumberReadsGroupedNumbersWithTheDecimalSeparator()
		{
			var rule = new CRuleFindNumber { IndexFieldName = "Target", SourceFieldName = "Source", DecimalSeparator = new[] { "," }, MinimumDecimals = 2, MaximumDecimals = 2, MatchType = CRuleFindNumber.Match.Highest };
			// Highest picks 1.234,50 over 999,99; 12 has no decimals, below the minimum of 2.
			Assert.Equal("1.234,50", Extract(rule, "Net 999,99 EUR\nTotal 1.234,50 EUR 12"));
		}

		[Theory]
		[InlineData(".", 2, 2, 0, "1,234.50 or 1'000.00 or -12.30 not 3.5", "1,234.50\n1'000.00\n-12.30")]
		[InlineData(".", 2, 0, 0, "12 3.5 7.123", "7.123")]
		[InlineData(",", 0, 2, 2, "5 -3,5\n2,25", "-3,5")]
		[InlineData(".", 0, 0, 5, "5 -5 3.5", "-5")]
		[InlineData(".", 0, 0, 4, "5\n6 7 INV8", "7")]
		public void FindNumberDecimalsAndMatches(string separator, int minimum, int maximum, int match, string source, string expected)
		{
			// In the first row 3.5 has one decimal and is left out, while the grouped 1,234.50 and
			// 1'000.00 and the negative -12.30 are kept.
			Assert.Equal(expected, Extract(new CRuleFindNumber { IndexFieldName = "Target", SourceFieldName = "Source", DecimalSeparator = new[] { separator }, MinimumDecimals = minimum, MaximumDecimals = maximum, MatchType = (CRuleFindNumber.Match)match }, source));
		}

		[Fact]
		public void FindWordWithMaskWordsAndCheckType()
		{
			var mask = new CRuleFindWordMask { IndexFieldName = "Mask", SourceFieldName = "Text", AcceptMask = Mask("{A[2]}{9[3]}"), AcceptLength = 5 };
			var words = new CRuleFindWordMask { IndexFieldName = "Words", SourceFieldName = "Text", AcceptWords = new[] { "urgent", "copy" } };
			var check = new CRuleFindWordMask { IndexFieldName = "Check", SourceFieldName = "Text", CheckType = new TextTypeBsn() };
			string text = "BSN 111222334 URGENT\nref AB123 BSN 111222333 copy";
			// AB123 fits two letters and three digits, length 5; the BSN check passes over
			// 111222334 as it does in the release test.
			Assert.Equal(new[] { text, "AB123", "URGENT\ncopy", "111222333" },
				Extract(new IExtractRule[] { mask, words, check }, new[] { "Text", "Mask", "Words", "Check" }, new[] { text, "", "", "" }));
		}

		/// <summary>
		/// A number with a wrong check digit (the first) is passed over, the right one found.
		/// </summary>
		[Fact]
		public void FindWordChecksTheCheckDigitsOfTheCheckType()
		{
			Assert.Equal("378282246310005", Extract(new CRuleFindWordMask { IndexFieldName = "Target", SourceFieldName = "Source", CheckType = new TextTypeLuhn() }, "378282246310006 378282246310005"));
		}

		[Fact]
		public void KeepAndRemoveCharacters()
		{
			var keep = new CRuleEditKeepCharacters { IndexFieldName = "Keep", Characters = "0123456789-" };
			var remove = new CRuleEditRemoveCharacters { IndexFieldName = "Remove", RemoveSpacesBetween = true };
			// Keep drops the line "none" once it is left empty; removing spaces between characters
			// joins "1 2 3 4 5" into 12345.
			Assert.Equal(new[] { "12-34\n56", "Invoice 12345" }, Extract(new IExtractRule[] { keep, remove }, new[] { "Keep", "Remove" }, new[] { "Tel: 12-34\nnone\nFax 56", "In/voice: 1 2 3 4 5" }));
		}

		[Fact]
		public void RemoveAndReplaceText()
		{
			var remove = new CRuleEditRemoveText { IndexFieldName = "Name", Text = new[] { Text("Ltd") }, WholeWord = true };
			var replace = new CRuleEditReplaceText { IndexFieldName = "Name", TextBy = new[] { new TextBy(Text("&"), Text("and")) } };
			// "Ltd" as a whole word goes from the first line and empties the second, which is
			// dropped; "Ltdx" isn't a whole-word match and stays.
			Assert.Equal("Smith and Sons\nLtdx", Extract(new IExtractRule[] { remove, replace }, new[] { "Name" }, new[] { "Smith & Sons Ltd\nLtd\nLtdx" })[0]);
		}

		[Theory]
		[InlineData(true, false, "k X\nb a\nak a\nK X")]
		[InlineData(false, false, "k X\nb a\nak X\nK X")]
		[InlineData(true, true, "k a\nb a\nak a\nK X")]
		public void ReplaceTextInTheSelectedLinesOnly(bool wholeWord, bool caseSensitive, string expected)
		{
			// Lines are selected by the word "K": whole word and any case picks "k a" and "K a";
			// without whole word "ak a" joins them; case-sensitive leaves only "K a". "b a" is
			// never selected.
			var rule = new CRuleEditReplaceText { IndexFieldName = "Target", TextBy = new[] { new TextBy(Text("a"), Text("X")) }, WholeWord = true, ToSelectedLines = true, SelectLines = new SelectLines { AcceptWords = new[] { "K" }, WholeWord = wholeWord, CaseSensitive = caseSensitive } };
			Assert.Equal(expected, Extract(new IExtractRule[] { rule }, new[] { "Target" }, new[] { "k a\nb a\nak a\nK a" })[0]);
		}

		[Fact]
		public void SetFieldValueWithExpressionsAndCondition()
		{
			var set = new CRuleEditSetFieldValue { IndexFieldName = "File", Value = Text("{Job name}_{Batch name}_{Index value 1}_{Year}{Month}{Day}_{Document number}") };
			var lines = new CRuleEditSetFieldValue { IndexFieldName = "Lines", Value = Text("{Line number 3}:{Index value 4}"), MultiLine = true };
			var conditional = new CRuleEditSetFieldValue { IndexFieldName = "Type", Value = Text("Big"), Condition = CRuleEditSetFieldValue.ApplyCondition.GreaterThan, ConditionField = "Amount", ConditionSetup = Text("100") };
			// Traced: {Index value 1} is Amount, 250; 250 is greater than 100, so Type becomes
			// "Big"; {Line number 3} pads to 001 and 002 against Lines' two values.
			Assert.Equal(new[] { "250", "Job_Batch_250_20240229_1", "Big", "001:x\n002:y" },
				Extract(new IExtractRule[] { set, conditional, lines }, new[] { "Amount", "File", "Type", "Lines" }, new[] { "250", "", "small", "x\ny" }));
		}

		[Theory]
		[InlineData("", "250", "Condition Setup: No Index field selected.")]
		[InlineData("Source", "abc", "Condition Setup: Index field 'Source': Invalid value.")]
		public void SetFieldValueConditionErrors(string field, string value, string message)
		{
			var rule = new CRuleEditSetFieldValue { IndexFieldName = "Target", Value = Text("Big"), Condition = CRuleEditSetFieldValue.ApplyCondition.LessThan, ConditionField = field, ConditionSetup = Text("100") };
			// The message is prefixed with the document and the rule's place, so only its end is
			// compared.
			Assert.EndsWith(message, Assert.Throws<Exception>(() => Extract(rule, value)).Message);
		}

		[Fact]
		public void CalculateDateAndNumber()
		{
			var date = new CRuleEditCalcDate { IndexFieldName = "Due", Date = "Date", Days = "Days" };
			var number = new CRuleEditCalcNumber { IndexFieldName = "Total", Number = "Net", Operation = 2, Value = "1,21", DecimalSeparator = ",", Decimals = 2 };
			// 2024 is a leap year, so 2024/02/20 plus 10 days is 2024/03/01; 100,50 times 1,21 is
			// 121,605, shown with 2 decimals as 121,61.
			Assert.Equal(new[] { "2024/02/20", "10", "2024/03/01", "100,50", "121,61" },
				Extract(new IExtractRule[] { date, number }, new[] { "Date", "Days", "Due", "Net", "Total" }, new[] { "2024/02/20", "10", "", "100,50", "" }));
		}

		[Fact]
		public void CalculateDateDropsDatesOutOfRangeAndRefusesDaysThatAreNoNumber()
		{
			var rule = new CRuleEditCalcDate { IndexFieldName = "Due", Date = "Date", Days = "Days", Add = false };
			// Each date is paired with each day count: 2024/03/01 minus 1 and 0 gives 2024/02/29
			// and 2024/03/01; 0001/01/01 minus 1 is out of range and dropped, minus 0 stays;
			// "soon" isn't a date and gives nothing.
			Assert.Equal("2024/02/29\n2024/03/01\n0001/01/01", Extract(new IExtractRule[] { rule }, new[] { "Date", "Days", "Due" }, new[] { "2024/03/01\n0001/01/01\nsoon", "1\n0", "" })[2]);
			Assert.Contains("Calculate date", Assert.Throws<Exception>(() => Extract(new IExtractRule[] { rule }, new[] { "Date", "Days", "Due" }, new[] { "2024/03/01", "ten", "" })).Message);
		}

		[Fact]
		public void CalculateNumberDropsADivisionByZeroAndRefusesGroupSeparators()
		{
			var rule = new CRuleEditCalcNumber { IndexFieldName = "Target", Number = "Source", Operation = 3, Value = "Divisor", DecimalSeparator = ".", Decimals = 2, RoundDown = true };
			// 10 / 3 rounded down is 3.33, 10 / 0 is dropped, 10 / 2 is 5.00.
			Assert.Equal("3.33\n5.00", Extract(new IExtractRule[] { rule }, new[] { "Source", "Divisor", "Target" }, new[] { "10", "3\n0\n2", "" })[2]);
			// "1,000.5" holds a group separator, which the rule refuses with an error naming it.
			Assert.Contains("Calculate number", Assert.Throws<Exception>(() => Extract(new IExtractRule[] { rule }, new[] { "Source", "Divisor", "Target" }, new[] { "1,000.5", "2", "" })).Message);
		}

		[Fact]
		public void TestUpToThisRuleAppliesTheRulesThroughTheSelectedOne()
		{
			string[] fields = { "Text", "Code" };
			var batch = new BatchFromDisk { m_Name = "Batch", m_IndexField = new IIndexField[0], m_FirstDocumentNumber = 1, m_Document = new[] { Document(1, fields, new[] { "Invoice INV-1234", "" }, Page(200, 200)) } };
			// The lambda reads the private control fields of m_Setup when it is called, so it sees
			// the instance the using below assigns.
			Func<string, object> field = name => typeof(ExtractSetup).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Setup);
			using (m_Setup = new ExtractSetup())
			{
				m_Setup.Initialize(null, BrowseMode.Extract, new List<IExporter>(), fields.ToList());
				m_Setup.ExtractRules = new IExtractRule[]
				{
					new CRuleFindWordMask { IndexFieldName = "Code", SourceFieldName = "Text", AcceptMask = Mask("INV-{9[4]}"), AcceptLength = 8 },
					new CRuleEditKeepCharacters { IndexFieldName = "Code", Characters = "0123456789" },
					new CRuleEditSetFieldValue { IndexFieldName = "Code", Value = Text("after") },
				};
				m_Setup.Batch = batch;
				m_Setup.DocumentIndex = 0;
				TreeList rules = (TreeList)field("lstCRules");
				// Focusing the second rule applies the find and keep rules but not the Set field
				// value one, so Code ends as "1234" and not "after".
				rules.FocusedNode = rules.Nodes[1];
				typeof(ExtractSetup).GetMethod("TestToSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Setup, null);

				Assert.Equal("1234", ((TreeList)field("lstIndexValues")).Nodes[1][(TreeListColumn)field("colProcessedValue")]);
			}
		}

		/// <summary>
		/// A field, not a local, so the reflection lambda declared before the using can reach the
		/// setup.
		/// </summary>
		ExtractSetup m_Setup;
	}
}
