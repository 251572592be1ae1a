/*
 * Strips a chosen set of characters from every value of one index field during extraction. It then
 * optionally removes single whitespace characters next to digits, and drops values that end up
 * empty. Setup fills the settings from a dialog and Serialize writes them as version 3. The
 * Deserializer constructor accepts versions 0 to 3 and falls back to defaults on any failure.
 * Apply uses the settings to write a new value array for the field back through the ref indexInfo
 * argument.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Edit.RemoveCharacters
{
    internal class CRuleEditRemoveCharacters : IExtractRule
    {
        internal bool On;
        internal string IndexFieldName;
        internal string Characters;
        /// <summary>
        /// When false, Apply removes both the lower-case and the upper-case form of each character
        /// in Characters.
        /// </summary>
        internal bool CaseSensitive;
        /// <summary>
        /// These three flags act only on single whitespace characters that touch a digit. Apply
        /// runs them in the order before, between, after, once character removal and trimming are
        /// done.
        /// </summary>
        internal bool RemoveSpacesBefore;
        internal bool RemoveSpacesBetween;
        internal bool RemoveSpacesAfter;

        #region IExtractRule Members

        public Guid Id { get { return (new Guid("AD931A7D-78FA-4bb2-AE12-BC77F44BE577")); } }

        public string Name { get { return ("Remove characters"); } }

        public bool Enabled { get { return (On); } set { On = value; } }

        public string Description { get { return (m_Description); } set { m_Description = value; } }
        internal string m_Description = string.Empty;

        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            return (string.Format("{0}: {1}", IndexFieldName, Characters));
        }

        #endregion

        internal CRuleEditRemoveCharacters()
        {
            On = true;
            IndexFieldName = string.Empty;
            // By default the rule removes backslash, slash, colon, asterisk, question mark, double
            // quote, the angle brackets, pipe and an arrow; apart from the arrow, these are the
            // characters Windows does not allow in file names.
            Characters = "\\/:*?\"<>|→";
            CaseSensitive = false;
            RemoveSpacesBefore = false;
            RemoveSpacesBetween = false;
            RemoveSpacesAfter = false;

            m_Description = string.Empty;
        }

        /// <summary>
        /// Version 0 has no description and version 1 adds it. Version 2 adds the three space flags
        /// after Characters, and version 3 adds CaseSensitive in front of them. Fields that a
        /// version lacks get their defaults.
        /// </summary>
        internal CRuleEditRemoveCharacters(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                switch (version)
                {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = false;
                        RemoveSpacesBefore = false;
                        RemoveSpacesBetween = false;
                        RemoveSpacesAfter = false;

                        m_Description = string.Empty;
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = false;
                        RemoveSpacesBefore = false;
                        RemoveSpacesBetween = false;
                        RemoveSpacesAfter = false;

                        m_Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = false;
                        RemoveSpacesBefore = reader.ReadBoolean();
                        RemoveSpacesBetween = reader.ReadBoolean();
                        RemoveSpacesAfter = reader.ReadBoolean();

                        m_Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = reader.ReadBoolean();
                        RemoveSpacesBefore = reader.ReadBoolean();
                        RemoveSpacesBetween = reader.ReadBoolean();
                        RemoveSpacesAfter = reader.ReadBoolean();

                        m_Description = reader.ReadString();
                        break;
                    default:
                        throw (new Exception("Deserialization: Unexpected version."));
                }
            }
            catch (Exception)
            {
                // Any read failure, including an unknown version, resets every setting to the
                // constructor defaults, so Characters returns to the default set rather than
                // staying empty.
                CRuleEditRemoveCharacters Default = new CRuleEditRemoveCharacters();
                On = Default.On;
                IndexFieldName = Default.IndexFieldName;
                Characters = Default.Characters;
                CaseSensitive = Default.CaseSensitive;
                RemoveSpacesBefore = Default.RemoveSpacesBefore;
                RemoveSpacesBetween = Default.RemoveSpacesBetween;
                RemoveSpacesAfter = Default.RemoveSpacesAfter;
                m_Description = Default.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // The field order written here must match case 3 of the reading constructor.
            writer.Write(3); // Version = 3;
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Characters);
            writer.Write(CaseSensitive);
            writer.Write(RemoveSpacesBefore);
            writer.Write(RemoveSpacesBetween);
            writer.Write(RemoveSpacesAfter);

            writer.Write(m_Description);
        }

        public override string ToString()
        {
            return (Name);
        }

        public bool Setup
        (
            DateTime setupStart, 
            IList<Kofax.Eclipse.Base.IExporter> exporters,
            GALRANIA.Common.ProgressSettings progressSettings,
            BrowseMode browseMode, 
            string jobName, 
            string batchName, 
            ICbDocument[] documents, 
            int currentDocument, 
            int currentPage, 
            List<string> indexFieldNames
        )
        {
            // Settings are copied back only when the dialog closes with OK, and the return value
            // tells the caller whether they were.
            using (CRuleEditRemoveCharactersSetupDialog setupDialog = new CRuleEditRemoveCharactersSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog())
                {
                    IndexFieldName = setupDialog.IndexFieldName;
                    Characters = setupDialog.Characters;
                    CaseSensitive = setupDialog.CaseSensitive;
                    RemoveSpacesBefore = setupDialog.RemoveSpacesBefore;
                    RemoveSpacesBetween = setupDialog.RemoveSpacesBetween;
                    RemoveSpacesAfter = setupDialog.RemoveSpacesAfter;
                    Description = setupDialog.Description;
                    return (true);
                }
            }
            return (false);
        }

        public void StartExtract() { }

        public void EndExtract() { }

        public void Apply
        (
         bool exporting,
         IList<Kofax.Eclipse.Base.IExporter> exporters,
         GALRANIA.Common.ProgressSettings progressSettings,
         string progressLevel,
        BrowseMode browseMode,
        string jobName,
        string batchName,
        int batchDocumentCount,
        int batchPageCount,
        int batchSheetCount,
        DateTime batchExportTime,
        int batchPageNumber,
        ICbDocument document,
        DateTime documentExportTime,
        int pageNumber,
        ref IndexInfo[] indexInfo
        )
        {
            // Remove any unwanted characters from the index field
            string removeCharacters = CaseSensitive ? Characters : Characters.ToLower() + Characters.ToUpper();
            int index = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            List<string> values = new List<string>();
            foreach (string indexValue in indexInfo[index].Values)
            {
                // A null value is treated as empty, so it is dropped at the end rather than
                // reaching Replace.
                string newValue = (indexValue == null ? string.Empty : indexValue);
                // Every occurrence of each listed character is removed. For example, Characters
                // "x/" without case sensitivity gives "x/X/", so "aX/x-b" becomes "a-b".
                foreach (char character in removeCharacters)
                    newValue = newValue.Replace(character.ToString(), "");
                // Trimming runs before the space rules, so leading and trailing whitespace is
                // already gone when the digit patterns are applied.
                newValue = newValue.Trim();
                if (RemoveSpacesBefore)
                    newValue = System.Text.RegularExpressions.Regex.Replace(newValue, @"\s(\d)", "$1");
                if (RemoveSpacesBetween)
                {
                    // Regex.Replace does not reuse a digit already consumed by a match, so one
                    // pass turns "1 2 3" into "12 3"; the second pass joins the rest into "123".
                    newValue = System.Text.RegularExpressions.Regex.Replace(newValue, @"(\d)\s(\d)", "$1$2");
                    newValue = System.Text.RegularExpressions.Regex.Replace(newValue, @"(\d)\s(\d)", "$1$2");
                }
                if (RemoveSpacesAfter)
                    newValue = System.Text.RegularExpressions.Regex.Replace(newValue, @"(\d)\s", "$1");
                // Values left empty are dropped, so the field can end with fewer values than it
                // started with.
                if (!string.IsNullOrEmpty(newValue))
                    values.Add(newValue);
            }
            indexInfo[index].Values = values.ToArray();
        }
    }
}
