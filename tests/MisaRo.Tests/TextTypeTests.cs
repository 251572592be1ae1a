using System;
using System.IO;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The text types of the Text validate rule, as the validation screen checks a value: the
	/// rule's IsValid hands it, with the document before's value, to the type.
	/// </summary>
	public class TextTypeTests
	{
		static ITextType Create(string type)
		{
			if ("Abn" == type) return new TextTypeAbn();
			// Format 1, barcodes only, as the type's setup stores it.
			if ("BoletoBarcode" == type) return new TextTypeBoletoBancario(SerializerTests.Written(w => { w.Write(0); w.Write(1); }));
			if ("MatchingFile" != type) return (ITextType)Activator.CreateInstance(typeof(VRuleText).Assembly.GetType("MisaRo.Rules.Validate.Field.Text.TextType" + type), true);
			// A folder expression and an extension, as the type's setup stores them.
			string folder = Path.Combine(Path.GetTempPath(), "misaro-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "INV001.pdf"), "");
			return new TextTypeMatchingFile(SerializerTests.Written(w => { w.Write(2); w.Write("\"" + folder + "\""); w.Write(".pdf"); w.Write(false); w.Write(""); }));
		}

		// Each type with its settings as a new rule has them; a wrong check digit is refused.
		[Theory]
		[InlineData("Abn", "51824753556", "51824753557")]
		[InlineData("NationalNumberBe", "85073003328", "85073003329")]
		[InlineData("VcsBe", "010806817183", "010806817184")]
		[InlineData("VatBe", "0403170701", "0403170702")]
		[InlineData("BoletoBancario", "00190000090123456789701234567178910000000012345", "00190000090123456789701234567178810000000012345")]
		[InlineData("BoletoBarcode", "83640000001331201380008128846271108013618155", "83650000001331201380008128846271108013618155")]
		[InlineData("Bsn", "111222333", "111222334")]
		[InlineData("Cpf", "52998224725", "52998224726")]
		[InlineData("Cnpj", "11222333000181", "11222333000182")]
		[InlineData("Danfe", "35180304571200014360550010000002871000002883", "35180304571200014360550010000002871000002884")]
		[InlineData("VatNl", "123456782", "123456783")]
		[InlineData("VatFr", "FR40303265045", "FR41303265045")]
		[InlineData("VatDe", "DE136695976", "DE136695977")]
		[InlineData("InamiRiziv", "12345625001", "12345626001")]
		[InlineData("GreekInsert", "AB13", "AB14")]
		[InlineData("GreekInsert", "AB12a", "AB12ab")]
		[InlineData("Kbc", "12345672", "12345673")]
		[InlineData("Luhn", "378282246310005", "378282246310006")]
		[InlineData("MatchingFile", "INV001", "INV002")]
		[InlineData("OysterCard", "123456789087", "123456789088")]
		[InlineData("VatPl", "5260250274", "5260250275")]
		[InlineData("VatPt", "PT501964843", "PT501964844")]
		[InlineData("VatZa", "4012345676", "4012345677")]
		[InlineData("VatEs", "A58818501", "A58818502")]
		[InlineData("VatUk", "GB980780684", "GB980780685")]
		[InlineData("WeightedMod11", "12345678909", "12345678901")]
		[InlineData("WeightedMod11", "12345678909", "1234567890")]
		public void TextRuleChecksTheTextType(string type, string valid, string invalid)
		{
			VRuleText rule = new VRuleText { IndexFieldName = "Ref", TextType = Create(type) };
			MisaRoLib.ICbDocument last = ValidateRuleTests.Document(1, "AB12"), document = ValidateRuleTests.Document(2, valid);
			Assert.True(rule.IsValid(last, document, 0, valid, new[] { valid }, true), rule.ErrorText);
			Assert.False(rule.IsValid(last, document, 0, invalid, new[] { invalid }, true));
			Assert.NotEmpty(rule.ErrorText);
		}
	}
}
