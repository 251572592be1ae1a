/*
 * Holds the settings of the older words-only line rule. Settings can be loaded from a versioned
 * stream with layouts 0 to 5, but this class has no way to write them. CRuleFindLineMask's upgrade
 * constructor copies these fields into the newer rule, which adds masks and line selection. Any
 * read failure falls back to the defaults of the private constructor.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Find.LineWords
{
	// 2007.09.12
	// Original version.

  // 2008.09.26 Version 5.0.14.0
  // Added SourceFieldName.

  // 2009.09.23 Version 5.0.18.0
  // Replaced 'WholeWordIndicator' with 'WholeWord'.

  // 2009.11.27 Version 5.0.19.0
  // Added 'Description'.

  // 2010.09.10 Version 5.0.22.0
  // Added AppendToField and ClearIfBlank.

  // 2010.09.28 Version 5.0.23.0
  // Added DeleteDuplicates.

  // 2010.10.12 Version 5.0.24.0
  // Added CaseSensitive.

	class CRuleFindLineWords
	{
		/// <summary>
		/// Numbered like CRuleFindLineMask.Match (All 0, First 1, Last 2), so the upgrade can cast
		/// by value.
		/// </summary>
		internal enum Match { All, First, Last };

		/// <summary>
		/// Static and different from the newer rule's Id, so the two rule types can be told apart.
		/// </summary>
		public static Guid Id { get { return new Guid("1F79440F-5009-4904-A5D3-2FD47BBF8DCD"); } }
		internal bool On;
		internal string IndexFieldName;
		internal string SourceFieldName;
		internal bool WholeWord; // False == Words may appear anywhere within the line.
		internal bool CaseSensitive;
		internal bool AppendToField;
		internal bool ClearIfBlank;
		internal bool DeleteDuplicates;
		internal string[] AcceptWords;
		internal string[] RejectWords;
		internal bool Required;
		internal Match MatchType;
		/// <summary>
		/// Kept as a field with no property. The upgrade reads it directly.
		/// </summary>
		internal string m_Description = string.Empty;

		/// <summary>
		/// Private: used here only to supply fallback values when loading fails. WholeWord defaults
		/// to true.
		/// </summary>
		CRuleFindLineWords()
		{
			this.On = true;
			this.IndexFieldName = string.Empty;
			this.SourceFieldName = string.Empty;
			this.WholeWord = true;
			this.CaseSensitive = false;
			this.AppendToField = false;
			this.ClearIfBlank = true;
			this.DeleteDuplicates = false;
			this.AcceptWords = new string[0];
			this.RejectWords = new string[0];
			this.Required = false;
			this.MatchType = Match.All;
			this.m_Description = string.Empty;
		}

		internal CRuleFindLineWords(Deserializer reader)
		{
			try
			{
				int version = reader.ReadInt32();
				switch (version)
				{
					// Layout 0 has no source field and no WholeWord flag, so SourceFieldName loads
					// as empty and WholeWord as true.
					case 0:
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = string.Empty;
						this.WholeWord = true;
						this.CaseSensitive = false;
						this.AppendToField = false;
						this.ClearIfBlank = true;
						this.DeleteDuplicates = false;
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						// Layouts 0 and 1 store the match type as a boolean: true gives All and
						// false gives First.
						this.MatchType = reader.ReadBoolean() ? Match.All : Match.First;
						this.m_Description = String.Empty;
						break;

					case 1: // 2008.09.26 Version 5.0.14.0
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = reader.ReadString();
						// From layout 1 on, WholeWord is read rather than defaulted.
						this.WholeWord = reader.ReadBoolean();
						this.CaseSensitive = false;
						this.AppendToField = false;
						this.ClearIfBlank = true;
						this.DeleteDuplicates = false;
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						this.MatchType = reader.ReadBoolean() ? Match.All : Match.First;
						this.m_Description = String.Empty;
						break;

					case 2: // 2009.09.23 Version 5.0.18.0
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = reader.ReadString();
						this.WholeWord = reader.ReadBoolean();
						this.CaseSensitive = false;
						this.AppendToField = false;
						this.ClearIfBlank = true;
						this.DeleteDuplicates = false;
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						// From layout 2 on, the match type is stored as an integer and cast back
						// unchecked, and a description follows it.
						this.MatchType = (Match)reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;

					case 3: // 2010.09.10 Version 5.0.22.0
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = reader.ReadString();
						this.WholeWord = reader.ReadBoolean();
						this.CaseSensitive = false;
						// Layout 3 adds AppendToField and ClearIfBlank in this order, both placed
						// before the word arrays.
						this.AppendToField = reader.ReadBoolean();
						this.ClearIfBlank = reader.ReadBoolean();
						this.DeleteDuplicates = false;
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						this.MatchType = (Match)reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;

					case 4: // 2010.09.28 Version 5.0.23.0
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = reader.ReadString();
						this.WholeWord = reader.ReadBoolean();
						this.CaseSensitive = false;
						this.AppendToField = reader.ReadBoolean();
						this.ClearIfBlank = reader.ReadBoolean();
						// Layout 4 adds DeleteDuplicates right after ClearIfBlank.
						this.DeleteDuplicates = reader.ReadBoolean();
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						this.MatchType = (Match)reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;

					case 5: // 2010.10.12 Version 5.0.24.0
						this.On = reader.ReadBoolean();
						this.IndexFieldName = reader.ReadString();
						this.SourceFieldName = reader.ReadString();
						this.WholeWord = reader.ReadBoolean();
						// Layout 5 adds CaseSensitive right after WholeWord.
						this.CaseSensitive = reader.ReadBoolean();
						this.AppendToField = reader.ReadBoolean();
						this.ClearIfBlank = reader.ReadBoolean();
						this.DeleteDuplicates = reader.ReadBoolean();
						this.AcceptWords = reader.ReadArrayString();
						this.RejectWords = reader.ReadArrayString();
						this.Required = reader.ReadBoolean();
						this.MatchType = (Match)reader.ReadInt32();
						this.m_Description = reader.ReadString();
						break;

					default:
						// Caught below, so an unknown version loads as the default settings.
						throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				// Any read error, including an unknown version, resets every field to the private
				// constructor's defaults. The exception is not passed on.
				CRuleFindLineWords fault = new CRuleFindLineWords();
				this.On = fault.On;
				this.IndexFieldName = fault.IndexFieldName;
				this.SourceFieldName = fault.SourceFieldName;
				this.WholeWord = fault.WholeWord;
				this.CaseSensitive = fault.CaseSensitive;
				this.AppendToField = fault.AppendToField;
				this.ClearIfBlank = fault.ClearIfBlank;
				this.DeleteDuplicates = fault.DeleteDuplicates;
				this.AcceptWords = fault.AcceptWords;
				this.RejectWords = fault.RejectWords;
				this.Required = fault.Required;
				this.MatchType = fault.MatchType;
				this.m_Description = fault.m_Description;
			}
		}
	}
}
