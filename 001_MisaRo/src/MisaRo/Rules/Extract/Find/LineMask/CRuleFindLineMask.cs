/*
 * Picks lines from a multi-value source index field using masks and word lists, writes them into a
 * target field, and stores, loads and edits the rule's settings. Apply passes the source values to
 * FilterMaskOrWords. That method tests each line against the accept and reject checks, narrows the
 * hits by MatchType, widens them by the Lines choice, and returns the chosen strings. Apply then
 * merges those strings with the target field's existing values. Apply sets m_Comparison first, and
 * both Contains overloads and the duplicate check read it. Serialize writes exactly the layout
 * that case 7 of the reading constructor expects, so any field change must go into both in the
 * same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using MisaRo.Rules.Extract.Find.LineWords;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Find.LineMask
{
  // 2008.01.31 Version 7.0.0.0 Original version.

  // 2008.09.26 Version 3.2.16.0
  // Added SourceFieldName.

  // 2009.09.15 Version 3.2.19.0
  // Replaced 'WholeWordIndicator' with 'WholeWord'.

  // 2009.11.27 Version 3.2.20.0
  // Added 'Description'.

  // 2010.05.17 Version 3.2.22.0
  // Added AcceptCustomCharacterMask and RejectCustomCharacterMask.

  // 2010.09.10 Version 3.2.23.0
  // Added AppendToField and ClearIfBlank.

  // 2010.09.28 Version 3.2.24.0
  // Added DeleteDuplicates.

  // 2010.10.12 Version 3.2.25.0
  // Added CaseSensitive.

	// 2011.03.05 Version 3.2.26.0
	// Added AcceptWords[], RejectWords[] and LineSelection.
	// Updated to IExtractRule.

	class CRuleFindLineMask : IExtractRule
	{
		/// <summary>
		/// Any has the same value as All (0), so a stored 0 loads as All, and a switch cannot tell
		/// the two apart.
		/// </summary>
		internal enum Match { All, First, Last, Any = All };
		/// <summary>
		/// Line has the same value as First (0).
		/// </summary>
		internal enum LineSelection { First, Second, FirstAndSecond, CustomList, Line = First };

		#region Attributes

		/// <summary>
		/// Builds a new Guid on each call, but always from the same text, so every instance reports
		/// the same type identifier.
		/// </summary>
		public Guid Id { get { return new Guid("68818D70-027D-47ea-84FF-FFECEE378A56"); } }
		/// <summary>
		/// Backing field for Enabled; it is saved and loaded with the other settings.
		/// </summary>
		internal bool On;
		public string Name { get { return "Find line with Mask / Words"; } }
		public bool Enabled { get { return this.On; } set { this.On = value; } }
		public string Description { get { return this.m_Description; } set { this.m_Description = value; } }
		internal string IndexFieldName;
		internal string SourceFieldName;
		internal bool WholeWord; // False == Words may appear anywhere within the line.
		internal bool CaseSensitive;
		internal bool AppendToField;
		internal bool ClearIfBlank;
		internal bool DeleteDuplicates;
		internal string AcceptMask;
		/// <summary>
		/// Minimum number of characters a mask match must span. Apply refuses to run when
		/// AcceptMask is set and this is below 1.
		/// </summary>
		internal int AcceptLength;
		internal string RejectMask;
		/// <summary>
		/// Same rule as AcceptLength, for the reject mask.
		/// </summary>
		internal int RejectLength;
		internal bool Required;
		/// <summary>
		/// Only All, First and Last are handled in FilterMaskOrWords: All keeps every hit, First
		/// stops at the first hit, and Last keeps replacing the hit so the final one wins.
		/// </summary>
		internal Match MatchType;
		internal CustomCharacterMask AcceptCustomCharacterMask;
		internal CustomCharacterMask RejectCustomCharacterMask;
		internal string[] AcceptWords;
		internal string[] RejectWords;
		internal LineSelection Lines;
		/// <summary>
		/// Text passed to NumberList.Evaluate when Lines is CustomList. Each evaluated number is an
		/// offset from a matched line, where 1 means the matched line itself.
		/// </summary>
		internal string CustomSelection;
		internal string m_Description = String.Empty;
		/// <summary>
		/// Set at the start of each Apply from CaseSensitive. It is only valid during and after
		/// that call.
		/// </summary>
		private StringComparison m_Comparison;

		#endregion

		#region Constructor

		/// <summary>
		/// Defaults for a new rule, also used as the fallback when loading fails. WholeWord
		/// defaults to true here, while streams of versions 0 and 1 load it as false.
		/// </summary>
		internal CRuleFindLineMask()
		{
			this.On = true;
			this.IndexFieldName = string.Empty;
			this.SourceFieldName = string.Empty;
			this.WholeWord = true;
			this.CaseSensitive = false;
			this.AppendToField = false;
			this.ClearIfBlank = true;
			this.DeleteDuplicates = false;
			this.AcceptMask = string.Empty;
			this.AcceptLength = 0;
			this.RejectMask = string.Empty;
			this.RejectLength = 0;
			this.Required = false;
			this.MatchType = Match.All;
			this.AcceptCustomCharacterMask = new CustomCharacterMask();
			this.RejectCustomCharacterMask = new CustomCharacterMask();
			this.AcceptWords = new string[0];
			this.RejectWords = new string[0];
			this.Lines = LineSelection.First;
			this.CustomSelection = string.Empty;
			this.m_Description = string.Empty;
		}

		// Used for upgrading.
		internal CRuleFindLineMask(CRuleFindLineWords lineWords)
			: this()
		{
			// Carries over the shared settings from the older words-only rule. The mask fields and
			// Lines keep the defaults set by this().
			this.On = lineWords.On;
			this.IndexFieldName = lineWords.IndexFieldName;
			this.SourceFieldName = lineWords.SourceFieldName;
			this.WholeWord = lineWords.WholeWord;
			this.CaseSensitive = lineWords.CaseSensitive;
			this.AppendToField = lineWords.AppendToField;
			this.ClearIfBlank = lineWords.ClearIfBlank;
			this.DeleteDuplicates = lineWords.DeleteDuplicates;
			this.Required = lineWords.Required;
			// Converts by integer value. Both enums number All, First and Last as 0, 1 and 2, so
			// the meaning is kept.
			this.MatchType = (Match)lineWords.MatchType;
			// The arrays are assigned, not copied, so both objects refer to the same array
			// instances.
			this.AcceptWords = lineWords.AcceptWords;
			this.RejectWords = lineWords.RejectWords;
			this.m_Description = lineWords.m_Description;
		}

		internal CRuleFindLineMask(Deserializer reader)
		{
			try
			{
				// The leading integer picks the field layout. Each later case reads one or more
				// extra values, and settings absent from an older layout get fixed defaults.
				int version = reader.ReadInt32(); // 2008.01.31 Version 7.0.0.0
                switch (version)
                {
                    case 0:
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        // Layouts 0 and 1 carry no WholeWord flag, so they load as substring
                        // matching, unlike the constructor default of true.
                        this.WholeWord = false;
                        this.CaseSensitive = false;
                        this.AppendToField = false;
                        this.ClearIfBlank = true;
                        this.DeleteDuplicates = false;
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        // Layout 0 has no match setting, so it always loads as First.
                        this.MatchType = Match.First;
                        this.AcceptCustomCharacterMask = new CustomCharacterMask();
                        this.RejectCustomCharacterMask = new CustomCharacterMask();
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = string.Empty;
                        break;

                    case 1: // 2008.09.26 Version 3.2.16.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = false;
                        this.CaseSensitive = false;
                        this.AppendToField = false;
                        this.ClearIfBlank = true;
                        this.DeleteDuplicates = false;
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        // Layout 1 stores the match type as a boolean: true gives All and false
                        // gives First.
                        this.MatchType = reader.ReadBoolean() ? Match.All : Match.First;
                        this.AcceptCustomCharacterMask = new CustomCharacterMask();
                        this.RejectCustomCharacterMask = new CustomCharacterMask();
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = string.Empty;
                        break;

                    case 2: // 2009.09.15 Version 3.2.19.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = false;
                        this.AppendToField = false;
                        this.ClearIfBlank = true;
                        this.DeleteDuplicates = false;
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        // From layout 2 on, the enum is stored as its integer value and cast back
                        // without a range check.
                        this.MatchType = (Match)reader.ReadInt32();
                        this.AcceptCustomCharacterMask = new CustomCharacterMask();
                        this.RejectCustomCharacterMask = new CustomCharacterMask();
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = reader.ReadString();
                        break;

                    case 3: // 2010.05.17 Version 3.2.22.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = false;
                        this.AppendToField = false;
                        this.ClearIfBlank = true;
                        this.DeleteDuplicates = false;
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        this.MatchType = (Match)reader.ReadInt32();
                        // The custom character masks read their own data from the same reader, so
                        // they must be read at this point in the sequence.
                        this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = reader.ReadString();
                        break;

                    case 4: // 2010.09.10 Version 3.2.23.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = false;
                        this.AppendToField = reader.ReadBoolean();
                        this.ClearIfBlank = reader.ReadBoolean();
                        this.DeleteDuplicates = false;
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        this.MatchType = (Match)reader.ReadInt32();
                        this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = reader.ReadString();
                        break;

                    case 5: // 2010.09.28 Version 3.2.24.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = false;
                        this.AppendToField = reader.ReadBoolean();
                        this.ClearIfBlank = reader.ReadBoolean();
                        this.DeleteDuplicates = reader.ReadBoolean();
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        this.MatchType = (Match)reader.ReadInt32();
                        this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = reader.ReadString();
                        break;

                    case 6: // 2010.10.12 Version 3.2.25.0
                        this.On = reader.ReadBoolean();
                        this.IndexFieldName = reader.ReadString();
                        this.SourceFieldName = reader.ReadString();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = reader.ReadBoolean();
                        this.AppendToField = reader.ReadBoolean();
                        this.ClearIfBlank = reader.ReadBoolean();
                        this.DeleteDuplicates = reader.ReadBoolean();
                        this.AcceptMask = reader.ReadString();
                        this.AcceptLength = reader.ReadInt32();
                        this.RejectMask = reader.ReadString();
                        this.RejectLength = reader.ReadInt32();
                        this.Required = reader.ReadBoolean();
                        this.MatchType = (Match)reader.ReadInt32();
                        this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        this.AcceptWords = new string[0];
                        this.RejectWords = new string[0];
                        this.Lines = LineSelection.First;
                        this.CustomSelection = string.Empty;
                        this.m_Description = reader.ReadString();
                        break;

						// Current layout, matching what Serialize writes. It adds the word arrays,
						// the line selection and the custom selection text.
						case 7: // 2011.03.05 Version 3.2.26.0
								this.On = reader.ReadBoolean();
								this.IndexFieldName = reader.ReadString();
								this.SourceFieldName = reader.ReadString();
								this.WholeWord = reader.ReadBoolean();
								this.CaseSensitive = reader.ReadBoolean();
								this.AppendToField = reader.ReadBoolean();
								this.ClearIfBlank = reader.ReadBoolean();
								this.DeleteDuplicates = reader.ReadBoolean();
								this.AcceptMask = reader.ReadString();
								this.AcceptLength = reader.ReadInt32();
								this.RejectMask = reader.ReadString();
								this.RejectLength = reader.ReadInt32();
								this.Required = reader.ReadBoolean();
								this.MatchType = (Match)reader.ReadInt32();
								this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
								this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
								this.AcceptWords = reader.ReadArrayString();
								this.RejectWords = reader.ReadArrayString();
								this.Lines = (LineSelection)reader.ReadInt32();
								this.CustomSelection = reader.ReadString();
								this.m_Description = reader.ReadString();
								break;

                    default:
                        // Caught just below, so an unknown version ends up with the default
                        // settings rather than an error.
                        throw new Exception("Deserialization: Unexpected version.");
                }
			}
			catch (Exception)
			{
				// Any failure while reading, whether bad data or an unknown version, replaces
				// every field with the defaults of a fresh instance. The exception is not passed
				// on.
				CRuleFindLineMask fault = new CRuleFindLineMask();
				this.On = fault.On;
				this.IndexFieldName = fault.IndexFieldName;
				this.SourceFieldName = fault.SourceFieldName;
				this.WholeWord = fault.WholeWord;
				this.CaseSensitive = fault.CaseSensitive;
				this.AppendToField = fault.AppendToField;
				this.ClearIfBlank = fault.ClearIfBlank;
				this.DeleteDuplicates = fault.DeleteDuplicates;
				this.AcceptMask = fault.AcceptMask;
				this.AcceptLength = fault.AcceptLength;
				this.RejectMask = fault.RejectMask;
				this.RejectLength = fault.RejectLength;
				this.Required = fault.Required;
				this.MatchType = fault.MatchType;
				this.AcceptCustomCharacterMask = fault.AcceptCustomCharacterMask;
				this.RejectCustomCharacterMask = fault.RejectCustomCharacterMask;
				this.AcceptWords = fault.AcceptWords;
				this.RejectWords = fault.RejectWords;
				this.Lines = fault.Lines;
				this.CustomSelection = fault.CustomSelection;
				// Description returns m_Description, so this copies the same default empty string.
				this.m_Description = fault.Description;
			}
		}

		#endregion

		#region Serialization

		public void Serialize(Serializer writer)
		{
			// Version tag 7 must stay in step with the newest case in the reading constructor.
			writer.Write(7); // 2011.03.05 Version 3.2.26.0
			writer.Write(this.On);
			writer.Write(this.IndexFieldName);
			writer.Write(this.SourceFieldName);
			writer.Write(this.WholeWord);
			writer.Write(this.CaseSensitive);
			writer.Write(this.AppendToField);
			writer.Write(this.ClearIfBlank);
			writer.Write(this.DeleteDuplicates);
			writer.Write(this.AcceptMask);
			writer.Write(this.AcceptLength);
			writer.Write(this.RejectMask);
			writer.Write(this.RejectLength);
			writer.Write(this.Required);
			writer.Write((int)this.MatchType);
			// Written between the match type and the word arrays, the same position the reader
			// expects them in.
			this.AcceptCustomCharacterMask.Serialize(writer);
			this.RejectCustomCharacterMask.Serialize(writer);
			writer.Write(this.AcceptWords);
			writer.Write(this.RejectWords);
			writer.Write((int)this.Lines);
			writer.Write(this.CustomSelection);
			writer.Write(this.m_Description);
		}

		#endregion

		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Builds a short summary: the target and source field names, then "+" with the accept mask
		/// and length, then "-" with the reject ones. Each part appears only when it is set. For
		/// example, target "A", source "B", no mask and AcceptLength 3 give "A - B: + (3)". The
		/// word lists and line selection are not shown.
		/// </summary>
		public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
		{
			string settings = String.Format("{0} - {1}:", this.IndexFieldName, this.SourceFieldName);

			if ((false == String.IsNullOrEmpty(this.AcceptMask)) || (0 != this.AcceptLength))
			{
				settings += " +";

				if (false == String.IsNullOrEmpty(this.AcceptMask))
				{
					// Masks are shown through ValidateMask's Localize rather than as stored.
					settings += String.Format(" {0}", ValidateMask.Instance.Localize(this.AcceptMask));
				}

				if (0 != this.AcceptLength)
				{
					settings += String.Format(" ({0})", this.AcceptLength);
				}
			}

			if ((false == String.IsNullOrEmpty(this.RejectMask)) || (0 != this.RejectLength))
			{
				settings += " -";

				if (false == String.IsNullOrEmpty(this.RejectMask))
				{
					settings += String.Format(" {0}", ValidateMask.Instance.Localize(this.RejectMask));
				}

				if (0 != this.RejectLength)
				{
					settings += String.Format(" ({0})", this.RejectLength);
				}
			}

			return settings;
		}

		public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
		{
			// The dialog receives this rule to fill its controls. The using block disposes it
			// whichever path returns.
			using (CRuleFindLineMaskSetupDialog dialog = new CRuleFindLineMaskSetupDialog(exporters, documents, indexFieldNames, this))
			{
				// Settings change only when the user confirms with OK. Enabled is never taken from
				// the dialog.
				if (DialogResult.OK == dialog.ShowDialog())
				{
					this.IndexFieldName = dialog.IndexFieldName;
					this.SourceFieldName = dialog.SourceFieldName;
					this.WholeWord = dialog.WholeWord;
					this.CaseSensitive = dialog.CaseSensitive;
					this.AppendToField = dialog.AppendToField;
					this.ClearIfBlank = dialog.ClearIfBlank;
					this.DeleteDuplicates = dialog.DeleteDuplicates;
					this.AcceptMask = dialog.AcceptMask;
					this.AcceptLength = dialog.AcceptLength;
					this.RejectMask = dialog.RejectMask;
					this.RejectLength = dialog.RejectLength;
					this.Required = dialog.Required;
					this.MatchType = dialog.MatchType;
					this.AcceptCustomCharacterMask = dialog.AcceptCustomCharacterMask;
					this.RejectCustomCharacterMask = dialog.RejectCustomCharacterMask;
					this.AcceptWords = dialog.AcceptWords;
					this.RejectWords = dialog.RejectWords;
					this.Lines = dialog.Lines;
					this.CustomSelection = dialog.CustomSelection;
					this.Description = dialog.Description;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// No per-batch state is kept, so there is nothing to prepare here or to release in
		/// EndExtract.
		/// </summary>
		public void StartExtract()
		{
		}

		public void EndExtract()
		{
		}

		public void Apply(bool exporting, IList<IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
		{
			#region Validate settings.

			// Checked on every call: a mask whose minimum length is 0 or less stops the extraction
			// with an exception before any field changes.
			if ((this.AcceptMask.Length > 0) && (this.AcceptLength < 1))
			{
				throw new Exception("The Accept minimum length must be at least 1.");
			}

			if ((this.RejectMask.Length > 0) && (this.RejectLength < 1))
			{
				throw new Exception("The Reject minimum length must be at least 1.");
			}

			#endregion

			// Must be set before FilterMaskOrWords runs, because both Contains overloads and the
			// duplicate check read it.
			m_Comparison = this.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

			int indexFieldIndex = ExtractUtilities.GetIndex(indexInfo, this.IndexFieldName);
			int sourceFieldIndex = ExtractUtilities.GetIndex(indexInfo, this.SourceFieldName);

			// Only the source field's values are filtered. Each value is treated as one line.
			string[] moreValues = this.FilterMaskOrWords(indexInfo[sourceFieldIndex].Values);

			List<string> allValues = new List<string>();

			bool keepExisting;
			// Decides whether the target's current values stay in front of the new ones. If target
			// and source are the same field, old values stay only when nothing matched and
			// ClearIfBlank is off; otherwise the field is replaced by the matches. For different
			// fields, an empty result keeps the old values unless ClearIfBlank is set, and a
			// non-empty result keeps them only with AppendToField.
			if (indexFieldIndex == sourceFieldIndex)
			{
				keepExisting = (false == this.ClearIfBlank) && (0 == moreValues.Length);
			}
			else if (0 == moreValues.Length)
			{
				keepExisting = false == this.ClearIfBlank;
			}
			else
			{
				keepExisting = this.AppendToField;
			}

			if (keepExisting)
			{
				allValues.AddRange(indexInfo[indexFieldIndex].Values);
			}

			// Each candidate is compared with everything already collected, including candidates
			// added earlier in this loop. With CaseSensitive off, "ABC" and "abc" count as the
			// same, and only the first one kept stays. Order is preserved.
			if (this.DeleteDuplicates)
			{
				foreach (string candidateValue in moreValues)
				{
					bool foundDuplicate = false;

					foreach (string value in allValues)
					{
						if (0 == String.Compare(value, candidateValue, m_Comparison))
						{
							foundDuplicate = true;
							break;
						}
					}

					if (false == foundDuplicate)
					{
						allValues.Add(candidateValue);
					}
				}

				// The candidates were already added above, so clearing the array stops the
				// AddRange below from adding them a second time.
				moreValues = new string[0];
			}

			allValues.AddRange(moreValues);

			// The target field receives a new array. Existing values come first, then the new
			// ones.
			indexInfo[indexFieldIndex].Values = allValues.ToArray();
		}

		/// <summary>
		/// Returns the chosen source lines in line order. Line indexes are gathered first and
		/// turned into strings only at the end.
		/// </summary>
		private string[] FilterMaskOrWords(string[] sourceValues)
		{
			List<int> selectedLines = new List<int>();

			for (int i = 0; i < sourceValues.Length; i++)
			{
				string value = sourceValues[i];
				List<int> wordSeparators = ExtractUtilities.WordSeparators(value);
				// A null list tells the word Contains to accept matches anywhere in the line. The
				// mask checks always get the real separators.
				List<int> wholeWordSeparators = this.WholeWord ? wordSeparators : null;

				// A line passes if the mask check or the word check accepts it, and fails if
				// either reject check hits. Given how the two accept methods treat empty settings:
				// with no mask and no words every line is accepted; with only a mask, the mask
				// decides; with only words, the words decide; with both set, either one is enough.
				if (this.AcceptedMask(value, wordSeparators) || this.AcceptedWords(value, wholeWordSeparators))
				{
					if (false == this.RejectedMask(value, wordSeparators) && false == this.RejectedWords(value, wholeWordSeparators))
					{
						if (Match.All == this.MatchType)
						{
							selectedLines.Add(i);
						}
						else
						{
							// For First and Last the list is restarted, so it holds one hit. First
							// then stops, and Last carries on until the final hit remains.
							selectedLines = new List<int>();
							selectedLines.Add(i);

							if (Match.First == this.MatchType)
							{
								break;
							}
						}
					}
				}
			}

			List<int> selectedValues = new List<int>();

			switch (this.Lines)
			{
				case LineSelection.First:
					selectedValues = selectedLines;
					break;

				// Takes the line after each hit instead of the hit. A hit on the last line gives
				// an index past the end, which falls outside the range and is dropped.
				case LineSelection.Second:
					foreach (int selectedLine in selectedLines)
					{
						int value = selectedLine + 1;
						if (Utilities.In(value, 0, sourceValues.Length - 1))
						{
							selectedValues.Add(value);
						}
					}
					break;

				// Adds each hit and then its next line, skipping indexes already present. Hits are
				// in ascending order, so the result is too: hits at 2 and 3 give 2, 3, 4.
				case LineSelection.FirstAndSecond:
					foreach (int selectedLine in selectedLines)
					{
						if (false == selectedValues.Contains(selectedLine))
						{
							selectedValues.Add(selectedLine);
						}

						int value = selectedLine + 1;
						if ((false == selectedValues.Contains(value)) && Utilities.In(value, 0, sourceValues.Length - 1))
						{
							selectedValues.Add(value);
						}
					}
					break;

				case LineSelection.CustomList:
					try
					{
						// Evaluated before the loop, so if it throws InvalidListException nothing
						// has been added and the rule selects no lines.
						List<int> evaluatedSelection = NumberList.Evaluate(this.CustomSelection);

						foreach (int selectedLine in selectedLines)
						{
							foreach (int value in evaluatedSelection)
							{
								// Offset 1 is the hit itself. If the list evaluates to 1 and 3, a
								// hit at 4 selects 4 and 6. Indexes outside 0 to the last line and
								// repeats are skipped.
								int candidateLine = selectedLine + value - 1;
								if ((false == selectedValues.Contains(candidateLine)) && Utilities.In(candidateLine, 0, sourceValues.Length - 1))
								{
									selectedValues.Add(candidateLine);
								}
							}
						}
					}
					catch (InvalidListException)
					{
					}

					// Offsets can add lines out of order, so sorting restores line order in the
					// output.
					selectedValues.Sort();
					break;
			}

			List<string> selection = new List<string>();
			foreach (int index in selectedValues)
			{
				selection.Add(sourceValues[index]);
			}
			return selection.ToArray();
		}

		/// <summary>
		/// With no accept mask, the answer depends on the word list: true when it is empty too, so
		/// that an all-empty rule accepts every line. Lines shorter than AcceptLength are turned
		/// down before any mask scan.
		/// </summary>
		private bool AcceptedMask(string value, List<int> wordSeparators)
		{
			if (String.IsNullOrEmpty(this.AcceptMask))
			{
				return 0 == this.AcceptWords.Length;
			}

			int length = value.Length;
			if (length < this.AcceptLength)
			{
				return false;
			}

			return this.Contains(value, this.AcceptMask, this.AcceptLength, this.AcceptCustomCharacterMask, wordSeparators);
		}

		/// <summary>
		/// An empty reject mask or a line shorter than RejectLength never rejects.
		/// </summary>
		private bool RejectedMask(string value, List<int> wordSeparators)
		{
			int length = value.Length;
			if ((length < this.RejectLength) || String.IsNullOrEmpty(this.RejectMask))
			{
				return false;
			}

			return this.Contains(value, this.RejectMask, this.RejectLength, this.RejectCustomCharacterMask, wordSeparators);
		}

		/// <summary>
		/// The mask is expanded once per call. Whatever the expanded mask's Validate methods return
		/// is used as the length of the matched text starting at the tried position.
		/// </summary>
		private bool Contains(string line, string mask, int minimumLength, CustomCharacterMask customCharacterMask, List<int> wordSeparators)
		{
			ExpandedMask expandedMask = new ExpandedMask(mask);

			// Substring mode tries every start that still leaves minimumLength characters,
			// skipping spaces. A match counts only when it reaches minimumLength and some word
			// separator index lies at or beyond its end.
			if (this.WholeWord == false)
			{
				for (int l = 0; l <= line.Length - minimumLength; l++)
				{
					if (' ' != line[l])
					{
						int limit = expandedMask.Validate(line.Substring(l), minimumLength, customCharacterMask, m_Comparison);
						string word = line.Substring(l, limit);
						if (word.Length >= minimumLength)
						{
							foreach (int separator in wordSeparators)
							{
								if (separator >= l + limit)
								{
									return true;
								}
							}
						}
					}
				}
			}
			else
			{
				// For a whole word always match on delimter.
				for (int w = 0; w < wordSeparators.Count; w++)
				{
					int start = wordSeparators[w];

					if ((start < line.Length) && (' ' != line[start]))
					{
						int limit = expandedMask.ValidateWholeWord(line.Substring(start), minimumLength, customCharacterMask, m_Comparison);
						string word = line.Substring(start, limit);
						if ((word.Length >= minimumLength) && wordSeparators.Contains(start + limit))
						{
							bool found = true;
							// Rejects a match that spans a space separator strictly inside it,
							// unless the expanded mask says that offset is itself a separator.
							// This keeps a match to a single word unless the mask itself spans
							// several.
							for (int x = w + 1; x < wordSeparators.Count; x++)
							{
								int separator = wordSeparators[x];
								if ((start < separator) && (separator < start + limit - 1) && (' ' == line[separator]) && (false == expandedMask.IsSeparator(separator - start)))
								{
									found = false;
									break;
								}
							}

							if (found)
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// With no accept words, the answer mirrors AcceptedMask: true only when the accept mask is
		/// empty too.
		/// </summary>
		private bool AcceptedWords(string value, List<int> wordSeparators)
		{
			if (this.AcceptWords.Length == 0)
			{
				return String.IsNullOrEmpty(this.AcceptMask);
			}

			foreach (string word in this.AcceptWords)
			{
				if (this.Contains(value, word, wordSeparators))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// An empty reject list never rejects.
		/// </summary>
		private bool RejectedWords(string value, List<int> wordSeparators)
		{
			foreach (string word in this.RejectWords)
			{
				if (this.Contains(value, word, wordSeparators))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Searches with the comparison set in Apply. With a null separator list, any occurrence
		/// matches. Otherwise an occurrence counts only when both its start index and the index
		/// just past it are separators, so text inside a longer word is passed over.
		/// </summary>
		private bool Contains(string line, string word, List<int> wordSeparators)
		{
			for (int i = 0; i < line.Length; i++)
			{
				// Moves the loop index to the found position; the loop's increment then restarts
				// the search one character later.
				i = line.IndexOf(word, i, m_Comparison);
				if (-1 == i)
				{
					break;
				}

				if (null == wordSeparators)
				{
					return true;
				}

				if (wordSeparators.Contains(i) && wordSeparators.Contains(i + word.Length))
				{
					return true;
				}
			}

			return false;
		}
	}
}
