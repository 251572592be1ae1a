using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using GALRANIA.Common;
using MisaRo.Rules.Extract.Extract.MarkDetection;
using MisaRo.Rules.Validate;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// "Settings..." copy and paste (SetupDialog.FormatRulesAndOptions.cs mnuCopy/mnuPaste) and the rule lists'
	/// Duplicate, through the serialization they use. Move and delete only reorder the setup
	/// dialog's lists, whose order Save writes as it is.
	/// </summary>
	public class SettingsTests
	{
		/// <summary>
		/// One rule of every type a list offers, its plain fields (numbers, flags, texts) set to
		/// values of their own, so that a value read back into another field, or a rule that fails
		/// to read back and takes its defaults, shows.
		/// </summary>
		private static T[] Every<T>(params Type[] except) where T : class, IRule
		{
			return typeof(MetaToolSettings).Assembly.GetTypes()
				.Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract && !except.Contains(t) && null != t.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null))
				.Select(t => (T)Activator.CreateInstance(t, true))
				.Select(r => { Vary(r); r.Description = "Copy of " + r.Name; return r; }).ToArray();
		}

		private static int m_Value = 2;

		private static void Vary(object rule)
		{
			foreach (FieldInfo field in rule.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly))
			{
				if (typeof(int) == field.FieldType)
					field.SetValue(rule, ++m_Value);
				else if (typeof(bool) == field.FieldType)
					field.SetValue(rule, !(bool)field.GetValue(rule));
				else if (typeof(string) == field.FieldType)
					field.SetValue(rule, "Text " + ++m_Value);
			}
		}

		private static MetaToolSettings EveryRule()
		{
			MetaToolSettings settings = HostRun.Settings();
			settings.EditRules = Every<IEditRule>();
			// The Find-line-by-words rule is read as a line-mask rule, and the Arabic format rule is not offered on the Validate tab.
			settings.SeparateRules = settings.ExtractRules = Every<IExtractRule>(typeof(Rules.Extract.Find.LineWords.CRuleFindLineWords));
			settings.ValidateRules = Every<IValidateRule>();
			settings.FormatRules = settings.ExtractRules.Where(r => !(r is IExtractRuleExtract) && !r.GetType().Namespace.Contains(".Find.") && !(r is Rules.Format.Arabic.CRuleFormatArabic)).ToArray();
			settings.MergeDocuments = true;
			settings.MergeField = "Name";
			return settings;
		}

		private static string Text(Action<Serializer> serialize)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				serialize(new Serializer(stream));
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		[Fact]
		public void CopyAndPasteKeepTheWholeSettingsWithARuleOfEveryType()
		{
			MetaToolSettings settings = EveryRule();
			Utilities.ToClipboard(settings);
			MetaToolSettings pasted = (MetaToolSettings)Utilities.FromClipboard(new MetaToolSettings());

			Assert.Equal(Text(settings.Serialize), Text(pasted.Serialize));
		}

		[Fact]
		public void DuplicateKeepsEveryRulesSettings()
		{
			MetaToolSettings settings = EveryRule();
			Duplicate(settings.EditRules, MetaToolSettings.DeserializeEditRule);
			Duplicate(settings.ExtractRules, MetaToolSettings.DeserializeExtractRule);
			Duplicate(settings.ValidateRules, MetaToolSettings.DeserializeValidateRule);
			Duplicate(settings.FormatRules, MetaToolSettings.DeserializeFormatRule);
		}

		/// <summary>
		/// Duplicates each rule as the lists' Duplicate buttons do: its Serialize read back by the
		/// reader of its list, for its Id.
		/// </summary>
		private static void Duplicate<T>(T[] rules, Func<Deserializer, Guid, T> read) where T : IRule
		{
			foreach (T rule in rules)
			{
				string text = Text(rule.Serialize);
				using (Deserializer reader = new Deserializer(new MemoryStream(Encoding.UTF8.GetBytes(text))))
					Assert.True(text == Text(read(reader, rule.Id).Serialize), rule.GetType().Name);
			}
		}

		[Fact]
		public void AVersionZeroLineWordsRuleReadsAsALineMaskRule()
		{
			// Version 0 stored no source field name.
			Deserializer reader = SerializerTests.Written(w => { w.Write(0); w.Write(true); w.Write("Amount"); w.Write(new[] { "Total" }); w.Write(new string[0]); w.Write(true); w.Write(false); });
			var rule = (Rules.Extract.Find.LineMask.CRuleFindLineMask)MetaToolSettings.DeserializeExtractRule(reader, Rules.Extract.Find.LineWords.CRuleFindLineWords.Id);
			Assert.Equal(new object[] { "Amount", "Total", true }, new object[] { rule.IndexFieldName, string.Join(",", rule.AcceptWords), rule.Required });
		}

		[Fact]
		public void PasteTakesOnlyWhatWasCopiedAsItsKind()
		{
			Utilities.ToClipboard("Some text");
			Assert.Null(Utilities.FromClipboard(new MetaToolSettings()));
			// A mark detection zone's copied selection pastes as a selection, not as the settings.
			Utilities.ToClipboard(new LassoSelectionSettings { SelectionCm = new RectangleF(1.5f, 2, 3.25f, 1) });
			Assert.Null(Utilities.FromClipboard(new MetaToolSettings()));
			Assert.Equal(new RectangleF(1.5f, 2, 3.25f, 1), ((LassoSelectionSettings)Utilities.FromClipboard(new LassoSelectionSettings())).SelectionCm);
		}
	}
}
