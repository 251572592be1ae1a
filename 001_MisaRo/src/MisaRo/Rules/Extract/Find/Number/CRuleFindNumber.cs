/*
 * Implements an extraction rule that scans the text values of one index field for numbers and
 * writes the selected ones into another index field. The settings come from culture-based
 * defaults, from a versioned binary reader, or from a setup dialog. Serialize writes them in the
 * order that the reader's newest version expects. At apply time, FindNumber builds regular
 * expressions for each decimal separator and grouping style. It then repeatedly takes the
 * earliest, longest match in each value, converts it with Decimal for range checks and
 * comparisons, and keeps matches according to MatchType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Extract.Find.Number
{
   internal class CRuleFindNumber : IExtractRule
   {
      internal bool On;
      internal string IndexFieldName;
      internal string SourceFieldName;
      internal bool WholeWord;
      /// <summary>
      /// Each entry gets its own set of patterns in FindNumber, where the other two of dot, comma
      /// and apostrophe act as thousands separators.
      /// </summary>
      internal string[] DecimalSeparator;

      /// <summary>
      /// Digit count allowed after the separator: both at zero means integers only, and a zero
      /// minimum with a positive maximum makes the fraction optional.
      /// </summary>
      internal int MinimumDecimals;
      internal int MaximumDecimals;

      /// <summary>
      /// When true, only numbers that Utilities.In accepts for MinimumValue and MaximumValue are
      /// kept.
      /// </summary>
      internal bool Range;
      internal decimal MinimumValue;
      internal decimal MaximumValue;

      /// <summary>
      /// Chooses which of the found numbers end up in the index field; see the switch in
      /// FindNumber.
      /// </summary>
      internal Match MatchType;

      public Guid Id
      {
         get { return new Guid("{ACE0B9A0-043C-464f-B3F2-4A8AC3BCD424}"); }
      }

      public string Name
      {
         get { return "Find number"; }
      }

      public bool Enabled
      {
         get { return On; }
         set { On = value; }
      }

      internal string m_Description = string.Empty;

      public string Description
      {
         get { return m_Description; }
         set { m_Description = value; }
      }

      /// <summary>
      /// Summary built from the two field names only, for example "Amount - Body:".
      /// </summary>
      public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
      {
         string settings = string.Format(@"{0} - {1}:", IndexFieldName, SourceFieldName);

         return settings;
      }

      /// <summary>
      /// The separator and decimal count default to the current culture's number format, so new
      /// rules on differently configured machines start with different settings.
      /// </summary>
      internal CRuleFindNumber()
      {
         On = true;

         IndexFieldName = String.Empty;
         SourceFieldName = String.Empty;

         WholeWord = true;

         DecimalSeparator = new[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator };

         MinimumDecimals = MaximumDecimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;

         Range = false;

         MinimumValue = +0m;
         MaximumValue = +10000m;

         MatchType = Match.All;

         m_Description = String.Empty;
      }

      /// <summary>
      /// Reads fields in the order Serialize writes them; version 0 held one decimal count, which
      /// is used for both minimum and maximum.
      /// </summary>
      internal CRuleFindNumber(Deserializer reader)
      {
         try
         {
            int version = reader.ReadInt32();

            switch (version)
            {
               case 0:
                  {
                     On = reader.ReadBoolean();

                     IndexFieldName = reader.ReadString();
                     SourceFieldName = reader.ReadString();

                     WholeWord = reader.ReadBoolean();
                     DecimalSeparator = reader.ReadArrayString();

                     MinimumDecimals = MaximumDecimals = reader.ReadInt32();

                     Range = reader.ReadBoolean();
                     MinimumValue = reader.ReadDecimal();
                     MaximumValue = reader.ReadDecimal();

                     MatchType = (Match) reader.ReadInt32();

                     m_Description = reader.ReadString();
                  }
                  break;

               case 1:
                  {
                     On = reader.ReadBoolean();

                     IndexFieldName = reader.ReadString();
                     SourceFieldName = reader.ReadString();

                     WholeWord = reader.ReadBoolean();
                     DecimalSeparator = reader.ReadArrayString();

                     MinimumDecimals = reader.ReadInt32();
                     MaximumDecimals = reader.ReadInt32();

                     Range = reader.ReadBoolean();
                     MinimumValue = reader.ReadDecimal();
                     MaximumValue = reader.ReadDecimal();

                     MatchType = (Match) reader.ReadInt32();

                     m_Description = reader.ReadString();
                  }
                  break;

               default:
                  // Thrown so the catch below handles an unknown version like any other read
                  // failure.
                  throw new Exception("Deserialization: Unexpected version.");
            }
         }

         catch (Exception)
         {
            // Every field is reset to the parameterless constructor's defaults, so a failed read
            // never leaves a partly read rule.
            CRuleFindNumber temp = new CRuleFindNumber();

            On = temp.On;

            IndexFieldName = temp.IndexFieldName;
            SourceFieldName = temp.SourceFieldName;

            WholeWord = temp.WholeWord;
            DecimalSeparator = temp.DecimalSeparator;

            MinimumDecimals = temp.MinimumDecimals;
            MaximumDecimals = temp.MaximumDecimals;

            Range = temp.Range;
            MinimumValue = temp.MinimumValue;
            MaximumValue = temp.MaximumValue;

            MatchType = temp.MatchType;

            m_Description = temp.Description;
         }
      }

      public void Serialize(Serializer writer)
      {
         // This version tag must match a case in the deserializing constructor, and the write
         // order below must match that case's read order.
         writer.Write((Int32) 1); // Revision 1.

         writer.Write(On);

         writer.Write(IndexFieldName);
         writer.Write(SourceFieldName);

         writer.Write(WholeWord);
         writer.Write(DecimalSeparator);

         writer.Write(MinimumDecimals);
         writer.Write(MaximumDecimals);

         writer.Write(Range);
         writer.Write(MinimumValue);
         writer.Write(MaximumValue);

         writer.Write((Int32) MatchType);

         writer.Write(m_Description);
      }

      public override string ToString()
      {
         return Name;
      }

      /// <summary>
      /// Settings are copied back only on OK, so Cancel leaves the rule unchanged and returns
      /// false; Enabled is not taken from the dialog.
      /// </summary>
      public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
      {
         using (CRuleFindNumberSetupDialog form = new CRuleFindNumberSetupDialog(exporters, documents, indexFieldNames, this))
         {
            if (DialogResult.OK == form.ShowDialog())
            {
               IndexFieldName = form.IndexFieldName;
               SourceFieldName = form.SourceFieldName;

               WholeWord = form.WholeWord;
               DecimalSeparator = form.DecimalSeparator;

               MinimumDecimals = form.MinimumDecimals;
               MaximumDecimals = form.MaximumDecimals;

               Range = form.Range;
               MinimumValue = form.MinimumValue;
               MaximumValue = form.MaximumValue;

               MatchType = form.MatchType;

               Description = form.Description;

               return (true);
            }
         }

         return (false);
      }

      public void StartExtract()
      {
      }

      public void EndExtract()
      {
      }

      public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
      {
         // Both fields are looked up by name on each call, and the target field's values are
         // replaced rather than appended to.
         int indexFieldIndex = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
         int sourceFieldIndex = ExtractUtilities.GetIndex(indexInfo, SourceFieldName);

         indexInfo[indexFieldIndex].Values = FindNumber(indexInfo[sourceFieldIndex].Values);
      }

      private string[] FindNumber(string[] sourceValues)
      {
         List<string> values = new List<string>();
         // Shared across all source values, so Highest, Lowest and HighestOrLowest compare numbers
         // from every value; for Lowest it holds the smallest value so far.
         decimal? max = null;

         // Whitespace on each side makes a number count only when it stands as a separate word.
         string whole = (WholeWord ? @"\s" : string.Empty);

         List<string> matches = new List<string>();

         foreach (string separator in DecimalSeparator)
         {
            // Builds the fraction part: separator "." with 2 and 2 gives \.\d{2,2}, minimum 0 with
            // maximum 2 gives an optional (\.\d{0,2})?, and both zero gives no fraction.
            string decimals = string.Format(0 < MinimumDecimals ? (0 < MaximumDecimals) ? @"\{0}\d{{{1},{2}}}" : @"\{0}\d{{{1},}}" : (0 < MaximumDecimals) ? @"(\{0}\d{{{1},{2}}})?" : string.Empty, separator, MinimumDecimals, MaximumDecimals);

            List<string> separators = new List<string>(new[] { @".", @",", @"'" });
            separators.Remove(separator);

            // Matches plain digits, or digits grouped in threes by one of the other separators;
            // for ".", the second pattern accepts 1,234 or 1'234.
            foreach (string number in new[] { @"[-+]?\d+", @"[-+]?(\d{1,3}([\" + string.Join(@"\", separators.ToArray()) + @"]\d{3})*)" })
            {
               // The separator is stored as the first character so the search loop can strip it
               // with Substring(1) and recover it with Substring(0, 1); repeated DecimalSeparator
               // entries would otherwise add duplicate patterns.
               string match = separator + whole + number + decimals + whole;

               if (!matches.Contains(match))
                  matches.Add(match);
            }
         }

         foreach (string sourceValue in sourceValues)
         {
            // Padding lets the \s of whole-word patterns match at the very start and end of the
            // value.
            string value = @" " + sourceValue + @" ";

            while (true)
            {
               System.Text.RegularExpressions.Match match = null;
               string separator = string.Empty;

               // The earliest match wins, and at the same position the longer one, so 1,234.56 is
               // taken whole rather than as 1.
               foreach (string number in matches)
               {
                  System.Text.RegularExpressions.Match match2 = Regex.Match(value, number.Substring(1));
                  {
                     if (match2.Success)
                     {
                        if ((match == null) || (match.Index > match2.Index) || (match.Index == match2.Index && match.Value.Length < match2.Value.Length))
                        {
                           match = match2;
                           separator = number.Substring(0, 1);
                        }
                     }
                  }
               }

               if (match == null)
                  break;

               string next = value.Substring(match.Index);

               // The converted value is used only for the range check and comparisons; the stored
               // result is the trimmed match text as written.
               decimal number2 = Decimal(match.Value, separator);
               string factor = match.Value.Trim();

               if (!Range || Utilities.In(number2, MinimumValue, MaximumValue))
               {
                  switch (MatchType)
                  {
                     case Match.All:
                        values.Add(factor);
                        break;

                     // Ends the whole search at the first accepted number, ignoring any later
                     // source values.
                     case Match.First:
                        values = new List<string>();
                        values.Add(factor);
                        return (values.ToArray());

                     // Each accepted number replaces the previous one, so only the last remains.
                     case Match.Last:
                        values = new List<string>();
                        values.Add(factor);
                        break;

                     case Match.Highest:
                        if ((!max.HasValue) || (max.Value < number2))
                        {
                           values = new List<string>();
                           values.Add(factor);

                           max = number2;
                        }

                        break;

                     case Match.Lowest:
                        if ((!max.HasValue) || (max.Value > number2))
                        {
                           values = new List<string>();
                           values.Add(factor);

                           max = number2;
                        }

                        break;

                     // Keeps the largest absolute value, and on a tie the negative one: 5 then -5
                     // keeps -5, and -5 then 5 also keeps -5.
                     case Match.HighestOrLowest:
                        if ((!max.HasValue) || (Math.Abs(max.Value) < Math.Abs(number2)) || ((Math.Abs(max.Value) == Math.Abs(number2)) && (number2 < +0m)))
                        {
                           values = new List<string>();
                           values.Add(factor);

                           max = number2;
                        }

                        break;
                  }
               }

               // Skips past the match but keeps its trailing whitespace when WholeWord is set, so
               // that character can serve as the next number's leading \s; " 12 34 " matches " 12
               // " at 0 and then continues with " 34 ".
               value = next.Substring(match.Value.Length - (WholeWord ? 1 : 0));
            }
         }

         return (values.ToArray());
      }

      /// <summary>
      /// Drops everything except digits and minus signs on each side of the first separator and
      /// rejoins them with an invariant ".", so "1,234.56" with "." gives 1234.56; without the
      /// separator, the digits form an integer.
      /// </summary>
      private static decimal Decimal(string value, string separator)
      {
         int position = value.IndexOf(separator);

         if (-1 == position)
         {
            value = Regex.Replace(value, @"[^-0-9]", string.Empty);
         }
         else
         {
            value = Regex.Replace(value.Substring(0, position), @"[^-0-9]", string.Empty) + CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator + Regex.Replace(value.Substring(position + 1), @"[^-0-9]", string.Empty);
         }

         return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Members are persisted as integers by Serialize, so reordering them would change the
      /// meaning of saved rules.
      /// </summary>
      internal enum Match
      {
         All,
         Highest,
         Lowest,
         First,
         Last,
         HighestOrLowest,
      }
   }
}
