/*
 * Keeps only a chosen set of characters in every value of one index field during extraction, and
 * drops values that end up empty. The settings are the target field, the allowed characters, the
 * case flag, the enabled flag and the description. Setup fills them from a dialog, Serialize
 * writes them, and the Deserializer constructor reads them back in the same field order Serialize
 * uses. Apply reads the settings and writes a new value array for the field back through its ref
 * indexInfo argument.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Edit.KeepCharacters
{
    internal class CRuleEditKeepCharacters : IExtractRule
    {
        internal bool On;
        internal string IndexFieldName;
        /// <summary>
        /// Each character in this string counts on its own, so the order and any repeats make no
        /// difference to what Apply keeps.
        /// </summary>
        internal string Characters;
        /// <summary>
        /// When false, Apply keeps both the lower-case and the upper-case form of every character
        /// in Characters.
        /// </summary>
        internal bool CaseSensitive;

        #region IExtractRule Members

        /// <summary>
        /// A new Guid is built on each read, but always from the same literal, so every instance
        /// reports the same Id.
        /// </summary>
        public Guid Id { get { return (new Guid("551666F3-B366-4cda-89E3-7B938F43022E")); } }

        public string Name { get { return ("Keep characters"); } }

        public bool Enabled { get { return (On); } set { On = value; } }

        public string Description { get { return (m_Description); } set { m_Description = value; } }
        internal string m_Description = string.Empty;

        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {   
            // Gives a short "field: characters" summary; for example, a field named Code with
            // Characters "0123" gives "Code: 0123".
            return (string.Format("{0}: {1}", IndexFieldName, Characters));
        }

        #endregion

        internal CRuleEditKeepCharacters()
        {
            On = true;
            IndexFieldName = string.Empty;
            Characters = string.Empty;
            CaseSensitive = false;

            m_Description = string.Empty;
        }

        /// <summary>
        /// Reads an Int32 version, then the fields that version stored. Version 0 has no
        /// description, version 1 adds it, and version 2 adds CaseSensitive between Characters and
        /// the description. Fields that a version lacks get their defaults.
        /// </summary>
        internal CRuleEditKeepCharacters(Deserializer reader)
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

                        m_Description = string.Empty;
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = false;

                        m_Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Characters = reader.ReadString();
                        CaseSensitive = reader.ReadBoolean();

                        m_Description = reader.ReadString();
                        break;
                    default:
                        throw (new Exception("Deserialization: Unexpected version."));
                }
            }
            catch (Exception)
            {
                // Any read failure, including an unknown version, overwrites the fields already
                // read with the default constructor's values, so a damaged record loads as an
                // empty rule rather than throwing.
                CRuleEditKeepCharacters Default = new CRuleEditKeepCharacters();
                On = Default.On;
                IndexFieldName = Default.IndexFieldName;
                Characters = Default.Characters;
                CaseSensitive = Default.CaseSensitive;
                m_Description = Default.Description;
            }
        }

        public void Serialize(Serializer writer)
        {
            // The field order written here must match case 2 of the reading constructor; if the
            // written fields change, raise this number and add a matching case there.
            writer.Write(2); // Version = 2;
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Characters);
            writer.Write(CaseSensitive);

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
            // Values are copied back from the dialog only when it closes with OK, and the return
            // value tells the caller whether new settings were accepted.
            using (CRuleEditKeepCharactersSetupDialog setupDialog = new CRuleEditKeepCharactersSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog())
                {
                    IndexFieldName = setupDialog.IndexFieldName;
                    Characters = setupDialog.Characters;
                    CaseSensitive = setupDialog.CaseSensitive;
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
            // Keep only the characters in our allowed list in the index field
            string keepCharacters = CaseSensitive ? Characters : Characters.ToLower() + Characters.ToUpper();
            int index = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            List<string> values = new List<string>();
            string newValue;
            // Each value is rebuilt character by character, keeping a character only when
            // keepCharacters contains it. For example, Characters "ab" without case sensitivity
            // gives keepCharacters "abAB", so "A1b c" becomes "Ab".
            foreach (string indexValue in indexInfo[index].Values)
            {
                newValue = string.Empty;
                foreach (char character in indexValue)
                    if (keepCharacters.Contains(character.ToString()))
                        newValue += character;
                // Trimming only matters when Characters contains whitespace; with Characters
                // "0123456789 ", the value " 12 3 " becomes "12 3".
                newValue = newValue.Trim();
                // Values left empty are dropped, so the field can end with fewer values than it
                // started with, or with none.
                if (!string.IsNullOrEmpty(newValue))
                    values.Add(newValue);
            }
            // The surviving values keep their original order in the new array.
            indexInfo[index].Values = values.ToArray();
        }
    }
}
