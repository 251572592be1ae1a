/*
 * Searches the text values of one index field for words that match an accept mask, a check type,
 * or a word list, and writes the matches into another index field. A word is dropped if it also
 * matches a reject mask or reject word. StartExtract must run before Apply, because it builds the
 * accept-word list that Apply reads, with any database words added. Apply checks the settings,
 * then uses FilterMaskOrWords to merge two candidate streams: mask or check matches, and word-list
 * matches. It then writes the result into the destination field. The settings come from a
 * versioned binary stream or from a setup dialog, and Serialize writes them back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Rules.Validate.Field;
using MisaRo.Rules.Validate.Field.Database;
using MisaRo.Rules.Validate.Field.Text;
using MisaRoLib;
using Kofax.Eclipse.Base;
using Point=System.Drawing.Point;

namespace MisaRo.Rules.Extract.Find.WordMask
{
    internal class CRuleFindWordMask : IExtractRule
    {
        /// <summary>
        /// All keeps every accepted match from every source value. First returns the first accepted
        /// match and stops searching. Last keeps only the last accepted match across all source
        /// values.
        /// </summary>
        internal enum Match { All, First, Last };

        /// <summary>
        /// Backs the Enabled property. It is true in both constructors unless a stored rule says
        /// otherwise.
        /// </summary>
        internal bool On = true;

        #region Properties

        /// <summary>
        /// A new Guid is built on each call, but its value is the same every time.
        /// </summary>
        public Guid Id 
        {
            get { return new Guid("75330F19-EDBC-4478-9F53-A07010B5558D"); }
        }

        public string Name { get { return "Find word with Mask / Words"; } }

        public bool Enabled { get { return On; }
          set { On = value; } 
        }

        public string Description
        {
            get { return m_Description; } set { m_Description = value; }
        }

        /// <summary>
        /// Builds a one-line summary, for example "Total - Text: + &lt;localized mask&gt; (3)  +
        /// VAT, Tax - Void". A non-mask check type shows its own Settings text instead of the
        /// accept mask. Each mask section is shown only when its mask is non-empty. The accept-word
        /// list starts with two spaces before the plus sign, the reject-word list with one space
        /// before the minus sign, and the words in each list are joined by ", ".
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string Settings = string.Format("{0} - {1}:", IndexFieldName, SourceFieldName);

            // The accept mask is only meaningful for the format type, so any other check type
            // replaces the accept mask part of the summary.
            if (CheckType.Id != new TextTypeFormat().Id)
            {
                Settings += string.Format(" + ");
                Settings += CheckType.Settings();
            }
            else if (!string.IsNullOrEmpty(AcceptMask))
            {
                Settings += string.Format(" +");
                Settings += string.Format(" {0}", ValidateMask.Instance.Localize(AcceptMask));
                Settings += string.Format(" ({0})", AcceptLength);
            }

            if (!string.IsNullOrEmpty(RejectMask))
            {
                Settings += string.Format(" -");
                Settings += string.Format(" {0}", ValidateMask.Instance.Localize(RejectMask));
                Settings += string.Format(" ({0})", RejectLength);
            }

            if (0 < AcceptWords.Length)
            {
                string Sep = "  + ";
                foreach (string word in AcceptWords)
                {
                    Settings += string.Format("{0}{1}", Sep, word);
                    Sep = ", ";
                }
            }

            if (0 < RejectWords.Length)
            {
                string Sep = " - ";
                foreach (string word in RejectWords)
                {
                    Settings += string.Format("{0}{1}", Sep, word);
                    Sep = ", ";
                }
            }

            return Settings;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// m_Description backs the Description property. m_Fields holds the select-field list that
        /// StartExtract builds for the database query.
        /// </summary>
        internal string m_Description = string.Empty;
        private Field[] m_Fields = new Field[0];

        /// <summary>
        /// Default setup: whole-word, case-insensitive matching of every match, with no masks or
        /// word lists, clear-if-blank on, and append off. Stored rules from versions 0 and 1 get
        /// ClearIfBlank false instead.
        /// </summary>
        internal CRuleFindWordMask()
        {
            On = true;
            IndexFieldName = string.Empty;
            SourceFieldName = string.Empty;
            WholeWord = true;
            CaseSensitive = false;
            AppendToField = false;
            ClearIfBlank = true;
            DeleteDuplicates = false;
            CheckType = new TextTypeFormat("Mask");
            AcceptMask = string.Empty;
            AcceptLength = 0;
            RejectMask = string.Empty;
            RejectLength = 0;
            Required = false;
            MatchType = Match.All;
            AcceptCustomCharacterMask = new CustomCharacterMask();
            RejectCustomCharacterMask = new CustomCharacterMask();
            AcceptWords = new string[0];
            AcceptFromDatabase = false;
            AcceptDatabase = new DatabaseSettings();
            RejectWords = new string[0];

            m_Description = string.Empty;
        }

        /// <summary>
        /// Reads a version number first, then the fields in the order that version wrote them.
        /// Fields that a version did not store get fixed defaults. Any exception leaves the rule in
        /// the default configuration instead of failing, whether from an unknown version, a failed
        /// read, or an unknown text type.
        /// </summary>
        internal CRuleFindWordMask(Deserializer reader)
        {
            try
            {
                AcceptFromDatabase = false;
                AcceptDatabase = new DatabaseSettings();

                // Versions add fields in this order: 1 adds the two custom character masks, 2 adds
                // append and clear-if-blank, 3 adds delete-duplicates, 4 adds the accept and
                // reject word lists, 5 adds case sensitivity, 6 adds the check type, and 7 adds
                // the database source for accept words.
                switch (reader.ReadInt32())
                {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        // Version 0 stored no custom character masks, so empty ones are created
                        // without reading from the stream.
                        CaseSensitive = false;
                        AppendToField = false;
                        ClearIfBlank = false;
                        DeleteDuplicates = false;
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask();
                        RejectCustomCharacterMask = new CustomCharacterMask();
                        AcceptWords = new string[0];
                        RejectWords = new string[0];
                        m_Description = reader.ReadString();
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = false;
                        AppendToField = false;
                        ClearIfBlank = false;
                        DeleteDuplicates = false;
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = new string[0];
                        RejectWords = new string[0];
                        m_Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = false;
                        // From version 2, AppendToField and ClearIfBlank are read from the stream,
                        // in that order.
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = false;
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = new string[0];
                        RejectWords = new string[0];
                        m_Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = false;
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = reader.ReadBoolean();
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = new string[0];
                        RejectWords = new string[0];
                        m_Description = reader.ReadString();
                        break;
                    case 4:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = false;
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = reader.ReadBoolean();
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        // From version 4, the word lists sit between the reject character mask and
                        // the description.
                        AcceptWords = reader.ReadArrayString();
                        RejectWords = reader.ReadArrayString();
                        m_Description = reader.ReadString();
                        break;
                    case 5:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        // From version 5, CaseSensitive sits between WholeWord and AppendToField.
                        CaseSensitive = reader.ReadBoolean();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = reader.ReadBoolean();
                        CheckType = new TextTypeFormat("Mask");
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = reader.ReadArrayString();
                        RejectWords = reader.ReadArrayString();
                        m_Description = reader.ReadString();
                        break;
                    case 6: // Add sub type check
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = reader.ReadBoolean();
                        // From version 6, a stored check type replaces the fixed "Mask" format
                        // type.
                        CheckType = DeserializeTextType(reader);
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = reader.ReadArrayString();
                        RejectWords = reader.ReadArrayString();
                        m_Description = reader.ReadString();
                        break;
                    case 7: // Accept words from database
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        SourceFieldName = reader.ReadString();
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        AppendToField = reader.ReadBoolean();
                        ClearIfBlank = reader.ReadBoolean();
                        DeleteDuplicates = reader.ReadBoolean();
                        CheckType = DeserializeTextType(reader);
                        AcceptMask = reader.ReadString();
                        AcceptLength = reader.ReadInt32();
                        RejectMask = reader.ReadString();
                        RejectLength = reader.ReadInt32();
                        Required = reader.ReadBoolean();
                        MatchType = (Match)reader.ReadInt32();
                        AcceptCustomCharacterMask = new CustomCharacterMask(reader);
                        RejectCustomCharacterMask = new CustomCharacterMask(reader);
                        AcceptWords = reader.ReadArrayString();
                        // The database fields are read between AcceptWords and RejectWords, which
                        // matches the order that Serialize writes them in.
                        AcceptFromDatabase = reader.ReadBoolean();
                        AcceptDatabase = new DatabaseSettings(reader);
                        RejectWords = reader.ReadArrayString();
                        m_Description = reader.ReadString();
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // Copies each setting from a fresh default instance, so a rule that cannot be read
                // loads with default settings instead of throwing.
                CRuleFindWordMask Setup = new CRuleFindWordMask();
                On = Setup.On;
                IndexFieldName = Setup.IndexFieldName;
                SourceFieldName = Setup.SourceFieldName;
                WholeWord = Setup.WholeWord;
                AppendToField = Setup.AppendToField;
                ClearIfBlank = Setup.ClearIfBlank;
                DeleteDuplicates = Setup.DeleteDuplicates;
                CheckType = Setup.CheckType;
                AcceptMask = Setup.AcceptMask;
                AcceptLength = Setup.AcceptLength;
                RejectMask = Setup.RejectMask;
                RejectLength = Setup.RejectLength;
                Required = Setup.Required;
                MatchType = Setup.MatchType;
                AcceptCustomCharacterMask = Setup.AcceptCustomCharacterMask;
                RejectCustomCharacterMask = Setup.RejectCustomCharacterMask;
                AcceptWords = Setup.AcceptWords;
                AcceptFromDatabase = Setup.AcceptFromDatabase;
                AcceptDatabase = Setup.AcceptDatabase;
                RejectWords = Setup.RejectWords;
                m_Description = Setup.Description;
            }
        }

        /// <summary>
        /// Reads the type Guid, then compares it with the Id of a new instance of each known text
        /// type and builds the matching type from the rest of the stream. The format type is built
        /// with the name "Mask".
        /// </summary>
        internal static ITextType DeserializeTextType(Deserializer reader)
        {
            Guid TypeId = reader.ReadGuid();

            try
            {
                if (TypeId.Equals(new TextTypeFormat().Id))                return new TextTypeFormat("Mask", reader);
                if (TypeId.Equals(new TextTypeAbn().Id))                   return new TextTypeAbn(reader);
                if (TypeId.Equals(new TextTypeNationalNumberBe().Id))      return new TextTypeNationalNumberBe(reader);
                if (TypeId.Equals(new TextTypeVcsBe().Id))                 return new TextTypeVcsBe(reader);
                if (TypeId.Equals(new TextTypeVatBe().Id))                 return new TextTypeVatBe(reader);
                if (TypeId.Equals(new TextTypeBoletoBancario().Id))        return new TextTypeBoletoBancario(reader);
                if (TypeId.Equals(new TextTypeBsn().Id))                   return new TextTypeBsn(reader);
                if (TypeId.Equals(new TextTypeCpf().Id))                   return new TextTypeCpf(reader);
                if (TypeId.Equals(new TextTypeCnpj().Id))                  return new TextTypeCnpj(reader);
                if (TypeId.Equals(new TextTypeDanfe().Id))                 return new TextTypeDanfe(reader);
                if (TypeId.Equals(new TextTypeVatNl().Id))                 return new TextTypeVatNl(reader);
                if (TypeId.Equals(new TextTypeVatFr().Id))                 return new TextTypeVatFr(reader);
                if (TypeId.Equals(new TextTypeVatDe().Id))                 return new TextTypeVatDe(reader);
                if (TypeId.Equals(new TextTypeInamiRiziv().Id))            return new TextTypeInamiRiziv(reader);
                if (TypeId.Equals(new TextTypeGreekInsert().Id))           return new TextTypeGreekInsert(reader);
                if (TypeId.Equals(new TextTypeKbc().Id))                   return new TextTypeKbc(reader);
                if (TypeId.Equals(new TextTypeLuhn().Id))                  return new TextTypeLuhn(reader);
                if (TypeId.Equals(new TextTypeOysterCard().Id))            return new TextTypeOysterCard(reader);
                if (TypeId.Equals(new TextTypeVatPl().Id))                 return new TextTypeVatPl(reader);
                if (TypeId.Equals(new TextTypeVatPt().Id))                 return new TextTypeVatPt(reader);
                if (TypeId.Equals(new TextTypeVatZa().Id))                 return new TextTypeVatZa(reader);
                if (TypeId.Equals(new TextTypeVatEs().Id))                 return new TextTypeVatEs(reader);
                if (TypeId.Equals(new TextTypeVatUk().Id))                 return new TextTypeVatUk(reader);
                if (TypeId.Equals(new TextTypeWeightedMod11().Id))         return new TextTypeWeightedMod11(reader);
            }
            catch (Exception) { }

            // An unknown Guid and a failed read of a known type both end here. The exception is
            // caught by the deserializing constructor, which then falls back to defaults.
            throw new Exception(string.Format("Unable to deserialize text type with Id: {0}", TypeId));
        }

        /// <summary>
        /// Always writes version 7. The write order must stay in step with case 7 of the
        /// deserializing constructor. A new field needs a new version number and a new case there.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(7); // Accept words from database
            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(SourceFieldName);
            writer.Write(WholeWord);
            writer.Write(CaseSensitive);
            writer.Write(AppendToField);
            writer.Write(ClearIfBlank);
            writer.Write(DeleteDuplicates);
            // The Id comes first so that DeserializeTextType can pick the class before the type
            // reads its own data.
            writer.Write(CheckType.Id);
            CheckType.Serialize(writer);
            writer.Write(AcceptMask);
            writer.Write(AcceptLength);
            writer.Write(RejectMask);
            writer.Write(RejectLength);
            writer.Write(Required);
            writer.Write((int)MatchType);
            AcceptCustomCharacterMask.Serialize(writer);
            RejectCustomCharacterMask.Serialize(writer);
            writer.Write(AcceptWords);
            writer.Write(AcceptFromDatabase);
            AcceptDatabase.Serialize(writer);
            writer.Write(RejectWords);
            writer.Write(m_Description);
        }
        #endregion

        public override string ToString()
        {
            return Name;
        }

        #region Setup
        /// <summary>
        /// The dialog is given this rule together with the document and field lists. On OK, every
        /// setting except the enabled flag is copied back and the method returns true. On any other
        /// result the rule is left unchanged and the method returns false.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            using (CRuleFindWordMaskSetupDialog Dialog = new CRuleFindWordMaskSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (DialogResult.OK == Dialog.ShowDialog())
                {
                    IndexFieldName = Dialog.IndexFieldName;
                    SourceFieldName = Dialog.SourceFieldName;
                    WholeWord = Dialog.WholeWord;
                    CaseSensitive = Dialog.CaseSensitive;
                    AppendToField = Dialog.AppendToField;
                    ClearIfBlank = Dialog.ClearIfBlank;
                    DeleteDuplicates = Dialog.DeleteDuplicates;
                    CheckType = Dialog.CheckType;
                    AcceptMask = Dialog.AcceptMask;
                    AcceptLength = Dialog.AcceptLength;
                    RejectMask = Dialog.RejectMask;
                    RejectLength = Dialog.RejectLength;
                    Required = Dialog.Required;
                    MatchType = Dialog.MatchType;
                    AcceptCustomCharacterMask = Dialog.AcceptCustomCharacterMask;
                    RejectCustomCharacterMask = Dialog.RejectCustomCharacterMask;
                    AcceptWords = Dialog.AcceptWords;
                    AcceptFromDatabase = Dialog.AcceptFromDatabase;
                    AcceptDatabase = Dialog.AcceptDatabase;
                    RejectWords = Dialog.RejectWords;
                    Description = Dialog.Description;

                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Run
        /// <summary>
        /// These settings are set by the constructors, by deserialization, or by Setup, and are
        /// read during extraction.
        /// </summary>
        internal bool WholeWord;
        internal bool CaseSensitive;
        internal bool AppendToField;
        internal bool ClearIfBlank;
        internal bool DeleteDuplicates;
        internal string IndexFieldName;
        internal string SourceFieldName;
        internal ITextType CheckType;
        internal string AcceptMask;
        internal int AcceptLength;
        internal string RejectMask;
        internal int RejectLength;
        internal bool Required;
        internal Match MatchType;
        internal CustomCharacterMask AcceptCustomCharacterMask;
        internal CustomCharacterMask RejectCustomCharacterMask;
        internal string[] AcceptWords;
        internal bool AcceptFromDatabase;
        internal DatabaseSettings AcceptDatabase;
        internal string[] RejectWords;
        /// <summary>
        /// Set at the start of each Apply. Every mask, check, and word comparison uses it, except
        /// the duplicate removal in Apply.
        /// </summary>
        private StringComparison m_Comparison;
        /// <summary>
        /// AcceptWords plus any words loaded from the database. It is assigned only in StartExtract
        /// and is read by the matching helpers, so it stays null until StartExtract runs.
        /// </summary>
        private string[] ExportAcceptWords;

        /// <summary>
        /// The connection is open only while StartExtract runs, and Close resets it to null.
        /// </summary>
        private IDbConnector m_Db;
        private Field[] m_FilterFld;
        private Field m_LookupFld;

        /// <summary>
        /// Sets up the accept-word list for the coming Apply calls. With database lookup on, it
        /// connects, resolves the lookup field, reads every row, and adds each new non-empty lookup
        /// value to the words. The connection is closed before returning, whether loading succeeds
        /// or fails, so later Apply calls use only the in-memory list.
        /// </summary>
        public void StartExtract()
        {
            // Drops any connection left from an earlier call before a new one is opened.
            Close();
            ExportAcceptWords = AcceptWords;

            if (AcceptFromDatabase)
            {
                // Database lookup needs a table name, and without one the extract stops here
                // before connecting.
                if (string.IsNullOrEmpty(AcceptDatabase.Table.Name))
                {
                    throw new Exception("No table selected.");
                }

                try
                {
                    List<object> AdditionalControls = new List<object>();

                    m_Db = VRuleDatabase.GetDbType(AcceptDatabase.DbTypeId).Connect(string.Empty, AcceptDatabase.Dsn, AcceptDatabase.UserName, AcceptDatabase.Password, AcceptDatabase.Timeout, ref AdditionalControls);
                    VRuleDatabase.GetTable(AcceptDatabase.Table, m_Db.GetTables());
                    Field[] SourceFields = m_Db.GetQueryFields(AcceptDatabase.Table);

                    m_LookupFld = VRuleDatabase.GetField(AcceptDatabase.Table, SourceFields, AcceptDatabase.LookupField);

                    List<Field> SelectFields = new List<Field>();
                    SelectFields.Add(m_LookupFld);

                    // Three filter slots default to the lookup field. When table filtering is on,
                    // each non-empty filter name replaces its slot, and at most three are read.
                    m_FilterFld = new Field[] { m_LookupFld, m_LookupFld, m_LookupFld };
                    if (AcceptDatabase.FilterTable)
                    {
                        for (int x = 0; x < m_FilterFld.Length && x < AcceptDatabase.FilterField.Length; ++x)
                        {
                            if (!string.IsNullOrEmpty(AcceptDatabase.FilterField[x]))
                            {
                                m_FilterFld[x] = VRuleDatabase.GetField(AcceptDatabase.Table, SourceFields, AcceptDatabase.FilterField[x]);
                            }
                        }
                    }

                    // The select list always holds four fields: the lookup field first, then the
                    // three filter slots. That is why record[0] below is the lookup value.
                    for (int x = 0; x < 3; ++x)
                    {
                        SelectFields.Add(m_FilterFld[x]);
                    }
                    m_Fields = SelectFields.ToArray();

                    // Starts from the configured words and skips empty and exactly equal values.
                    // For example, with AcceptWords ["VAT"] and rows "VAT", "Tax", and "", the
                    // result is ["VAT", "Tax"].
                    List<string> FindWords = new List<string>(AcceptWords);
                    foreach (string[] record in m_Db.FindAll(AcceptDatabase.Table, m_Fields, false).Lines)
                    {
                        string rec = record[0];
                        if (!string.IsNullOrEmpty(rec) && !FindWords.Contains(rec))
                        {
                            FindWords.Add(rec);
                        }
                    }
                    ExportAcceptWords = FindWords.ToArray();
                }
                catch (Exception)
                {
                    // Closes the connection before rethrowing, so a failed load leaves no
                    // connection open.
                    Close();
                    throw;
                }
                Close();
            }
        }

        /// <summary>
        /// Releases any database connection that is still held at the end of an extract.
        /// </summary>
        public void EndExtract()
        {
            Close();
        }

        /// <summary>
        /// Can be called repeatedly: it disconnects only when a connection is held, then clears the
        /// reference.
        /// </summary>
        private void Close()
        {
            if (m_Db != null)
            {
                m_Db.Disconnect();
                m_Db = null;
            }
        }

        /// <summary>
        /// Checks the mask lengths, then extracts matches from the source field's values. It
        /// decides whether the destination keeps its old values, optionally removes duplicates
        /// among the new matches, and writes old and new values into the destination field.
        /// </summary>
        public void Apply(bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo)
        {
            // A mask needs a positive minimum length. The accept mask is checked only for the
            // format type, because other check types do not use it.
            if (new TextTypeFormat().Id == CheckType.Id && 0 < AcceptMask.Length && 0 >= AcceptLength)
            {
                throw new Exception("The Accept minimum length must be at least 1.");
            }
            if (0 < RejectMask.Length && 0 >= RejectLength)
            {
                throw new Exception("The Reject minimum length must be at least 1.");
            }

            m_Comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

            // Both fields are found by name in indexInfo. Source and destination can be the same
            // field.
            int DestinationIdx = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            int SourceIdx = ExtractUtilities.GetIndex(indexInfo, SourceFieldName);

            string[] NewValues = FilterMaskOrWords(batchName, document, indexInfo[SourceIdx].Values);

            List<string> ExportValues = new List<string>();

            // Decides whether old destination values are kept. Suppose the destination holds ["X"]
            // and the source is a different field. With new matches ["A1"], the result is
            // ["X","A1"] if AppendToField is set, otherwise ["A1"]. With no matches, ["X"] stays
            // unless ClearIfBlank is set. When source and destination are the same field, old
            // values survive only when there are no matches and ClearIfBlank is off.
            if (DestinationIdx == SourceIdx
                ? !ClearIfBlank && 0 >= NewValues.Length
                : 0 < NewValues.Length ? AppendToField : !ClearIfBlank)
            {
                ExportValues.AddRange(indexInfo[DestinationIdx].Values);
            }

            // Removes later repeats among the new matches only and keeps the first spelling. Old
            // values kept from the destination are not compared.
            if (DeleteDuplicates)
            {
                List<string> NewExportValues = new List<string>();

                foreach (string s in NewValues)
                {
                    bool found = false;
                    foreach (string s2 in NewExportValues)
                    {
                        // Always ignores case, whatever CaseSensitive says, so "Vat" and "VAT"
                        // count as duplicates.
                        if (string.Compare(s2, s, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        NewExportValues.Add(s);
                    }
                }

                NewValues = NewExportValues.ToArray();
            }

            // Kept old values come first, then the new matches in the order they were found.
            ExportValues.AddRange(NewValues);

            indexInfo[DestinationIdx].Values = ExportValues.ToArray();
        }

        /// <summary>
        /// Runs two searches over each source value: mask or check matches in slot 0 and word-list
        /// matches in slot 1. Like a merge, it repeatedly takes whichever candidate ends first.
        /// Each chosen word that passes the reject mask and reject words is collected according to
        /// MatchType.
        /// </summary>
        private string[] FilterMaskOrWords(string batchName, ICbDocument document, IEnumerable<string> sourceValues)
        {
            List<string> exportValues = new List<string>();

            // foreach value in indexInfo
            foreach (string value in sourceValues)
            {
                List<string> LineValues = new List<string>();
                // Computed once per value. These boundary positions serve both as word starts and
                // as word ends in the helpers below.
                List<int> WordSeparators = ExtractUtilities.WordSeparators(value);
                // Each slot holds a found word. The matching FoundIndex entry holds the position
                // just after that word, or -1 when the slot found nothing.
                string[] Found = new string[2];
                int[] FoundIndex = new[] { -1, -1 };

                for (int x = 0; x < value.Length; )
                {
                    // A slot is searched again only after its word has been used or discarded. A
                    // word that has not been chosen yet waits for the next round.
                    if (Found[0] == null)
                    {
                        Found[0] = NextWordCheckOrMask(batchName, document, value, x, WordSeparators);
                        FoundIndex[0] = Index(value, x, Found[0]);
                    }
                    if (Found[1] == null)
                    {
                        Found[1] = NextWordWords(value, x, WordSeparators);
                        FoundIndex[1] = Index(value, x, Found[1]);
                    }

                    // Neither search found anything from position x onward, so this value has no
                    // more matches.
                    if (-1 == FoundIndex[0] && -1 == FoundIndex[1])
                    {
                        break;
                    }

                    // Slot 0 wins when it ends earlier, or at the same end when its word is
                    // shorter. For example, a mask word "12" ending at 5 beats a listed word "VAT"
                    // ending at 9. "VAT" stays in slot 1 for the next round.
                    int y = 1;
                    if (-1 != FoundIndex[0] &&
                        (-1 == FoundIndex[1] ||
                         FoundIndex[0] < FoundIndex[1] ||
                         FoundIndex[0] == FoundIndex[1] && Found[0].Length < Found[1].Length))
                    {
                        y = 0;
                    }

                    string Word = Found[y];

                    // Two candidates that end at the same position overlap, so the losing one is
                    // discarded to avoid reporting the same text twice.
                    if (FoundIndex[y] == FoundIndex[1 - y])
                    {
                        Found[1 - y] = null;
                    }
                    Found[y] = null;

                    // A word is kept only when neither the reject mask nor any reject word matches
                    // inside it. A rejected word is still skipped over by advancing x.
                    if (string.IsNullOrEmpty(RejectedMask(Word)) && string.IsNullOrEmpty(RejectedWords(Word)))
                        switch (MatchType)
                        {
                            case Match.All:
                                LineValues.Add(Word);
                                break;

                            // Returns at once. Because First never fills LineValues, exportValues
                            // is empty until this point, so the result holds just this word.
                            case Match.First:
                                exportValues.Add(Word);
                                return exportValues.ToArray();

                            // Clears results from earlier values and this value, so the final
                            // result is the last accepted word over all values.
                            case Match.Last:
                                exportValues = new List<string>();
                                LineValues = new List<string>(new[] { Word });
                                break;

                            default:
                                throw new Exception("Unexpected match type");
                        }

                    // Searching resumes after the chosen word. In whole-word mode it jumps to the
                    // first boundary at or after that point, and x stays put if there is none.
                    x = FoundIndex[y];
                    if (WholeWord)
                    {
                        foreach (int WordSeparator in WordSeparators)
                        {
                            if (WordSeparator >= x)
                            {
                                x = WordSeparator;
                                break;
                            }
                        }
                    }
                }

                // This value's matches are appended before the next source value is searched.
                exportValues.AddRange(LineValues);
            }

            return exportValues.ToArray();
        }

        /// <summary>
        /// Returns the end position of the first occurrence of the word at or after index, or -1
        /// for a null or empty word. For example, value "ab 12 cd", index 0, and word "12" give 3 +
        /// 2 = 5.
        /// </summary>
        private int Index(string value, int index, string word)
        {
            return string.IsNullOrEmpty(word) ? -1 : (value.IndexOf(word, index, m_Comparison) + word.Length);
        }

        /// <summary>
        /// Uses the check type when it is not the format type, otherwise the accept mask. An empty
        /// result ends the search. A whitespace-only result is retried one character later, so
        /// blank hits are never returned.
        /// </summary>
        private string NextWordCheckOrMask(string batchName, ICbDocument document, string value, int index, List<int> wordSeparators)
        {
            for (; index < value.Length; ++index)
            {
                string mask = (CheckType.Id != new TextTypeFormat().Id
                                    ? ContainsCheck(batchName, document, value, index, wordSeparators)
                                    : AcceptedMask(value, index, wordSeparators));

                if (string.IsNullOrEmpty(mask))
                {
                    break;
                }

                if (! string.IsNullOrEmpty(mask.Trim()))
                {
                    return mask;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// With no accept mask and a non-empty accept-word list, this returns nothing and the word
        /// list drives the matches. With no mask and no words, it returns the text from index up to
        /// the next boundary, so every word is accepted.
        /// </summary>
        private string AcceptedMask(string value, int index, List<int> wordSeparators)
        {
            if (string.IsNullOrEmpty(AcceptMask))
            {
                if (0 < ExportAcceptWords.Length)
                {
                    return string.Empty;
                }
                
                foreach (int sep in wordSeparators)
                {
                    if (sep > index)
                    {
                        return value.Substring(index, sep - index);
                    }
                }
            }

            // Compares the whole value's length, not the remaining text, with the minimum length,
            // and returns nothing for values that are too short.
            int length = value.Length;
            if (length < AcceptLength)
            {
                return string.Empty;
            }

            return ContainsMask(value, index, AcceptMask, AcceptLength, AcceptCustomCharacterMask, wordSeparators);
        }

        /// <summary>
        /// Tests a single chosen word. A non-empty result means the word is rejected. A word
        /// shorter than RejectLength, or an empty RejectMask, never rejects.
        /// </summary>
        private string RejectedMask(string value)
        {
            int length = value.Length;
            if (length < RejectLength || string.IsNullOrEmpty(RejectMask))
            {
                return string.Empty;
            }

            return ContainsMask(value, 0, RejectMask, RejectLength, RejectCustomCharacterMask, ExtractUtilities.WordSeparators(value));
        }

        /// <summary>
        /// Tries each valid length the check type gives and accepts the first substring for which
        /// IsValid returns an empty string. Without whole-word mode, every start position is tried.
        /// In whole-word mode, the substring must start and end on boundaries.
        /// </summary>
        private string ContainsCheck(string batchName, ICbDocument document, string line, int index, List<int> wordSeparators)
        {
            int x;

            if (!WholeWord)
            {
                for (x = index; x <= line.Length - 0; ++x)
                {
                    foreach (int length in CheckType.ValidLengths())
                    {
                        // Skips lengths that would run past the end of the line, which also keeps
                        // Substring within range when x reaches line.Length.
                        if (x + length - 1 < line.Length)
                        {
                            string value = line.Substring(x, length);
                            if (string.IsNullOrEmpty(CheckType.IsValid(batchName, document, string.Empty, value)))
                            {
                                return value;
                            }
                        }
                    }
                }
            }
            else
            {
                // Only boundaries at or after index that do not start with a space are tried as
                // word starts.
                foreach (int wordStart in wordSeparators)
                {
                    if (wordStart >= index && wordStart < line.Length && ' ' != line[wordStart])
                    {
                        foreach (int length in CheckType.ValidLengths())
                        {
                            if (wordStart + length - 1 <= line.Length)
                            {
                                // The candidate must also end on a boundary, so it covers whole
                                // words only.
                                if (wordSeparators.Contains(wordStart + length))
                                {
                                    string value = line.Substring(wordStart, length);
                                    if (string.IsNullOrEmpty(CheckType.IsValid(batchName, document, string.Empty, value)))
                                    {
                                        return value;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Matches the expanded mask at each start position. Without whole-word mode, any match of
        /// at least minimumLength non-blank characters is widened to the enclosing boundaries. In
        /// whole-word mode, the match must start and end on boundaries, and spaces inside it are
        /// allowed only where the mask has a separator.
        /// </summary>
        private string ContainsMask(string line, int index, string mask, int minimumLength, CustomCharacterMask customCharacterMask, List<int> wordSeparators)
        {
            ExpandedMask expanded = new ExpandedMask(mask);
            int x, y;
            string s;

            if (!WholeWord)
            {
                // Stops minimumLength characters before the end, because no shorter tail can
                // satisfy the minimum.
                for (x = index; x <= line.Length - minimumLength; ++x)
                {
                    if (' ' != line[x])
                    {
                        // y is used as the length of the matched prefix starting at x. The match
                        // is trimmed before its length is compared with the minimum.
                        y = expanded.Validate(line.Substring(x), minimumLength, customCharacterMask, m_Comparison);
                        s = line.Substring(x, y).Trim();
                        if (s.Length >= minimumLength)
                        {
                            // Widens the match from the last boundary at or before x to the first
                            // boundary at or after x + y. For example, a match at 2..5 in "xxABCyy
                            // zz" with boundaries 0, 7 and 8 returns "xxABCyy". With no later
                            // boundary, the scan moves on.
                            int iWordStart = 0;
                            foreach (int wordStart in wordSeparators)
                            {
                                if (wordStart <= x)
                                {
                                    iWordStart = wordStart;
                                }
                                if (wordStart >= x + y)
                                {
                                    return line.Substring(iWordStart, wordStart - iWordStart);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (int wordStart in wordSeparators)
                {
                    if (wordStart >= index && wordStart < line.Length && ' ' != line[wordStart])
                    {
                        int UnexpandedLength = expanded.ValidateWholeWord(line.Substring(wordStart), minimumLength, customCharacterMask, m_Comparison);
                        string UnexpandedWord = line.Substring(wordStart, UnexpandedLength).Trim();
                        if (UnexpandedWord.Length >= minimumLength)
                        {
                            // The match has to end exactly on a boundary, otherwise it would split
                            // a word.
                            if (wordSeparators.Contains(wordStart + UnexpandedLength))
                            {
                                bool foundSeparator = true;
                                // Looks at boundaries strictly inside the match. A space at an
                                // offset where the mask has no separator means the match spans two
                                // words that the mask does not join, so the candidate fails.
                                for (int word = wordSeparators.IndexOf(wordStart) + 1; word < wordSeparators.Count; ++word)
                                {
                                    int sep = wordSeparators[word];
                                    if (wordStart >= sep || sep >= (wordStart + UnexpandedLength - 1) || ' ' != line[sep] || expanded.IsSeparator(sep - wordStart))
                                    {
                                        continue;
                                    }
                                    foundSeparator = false;
                                    break;
                                }
                                if (foundSeparator)
                                {
                                    // Returned untrimmed, so its length matches the text that the
                                    // caller searches for with Index.
                                    return line.Substring(wordStart, UnexpandedLength);
                                }
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Searches the accept words in the same way as NextWordCheckOrMask: an empty result ends
        /// the search, and a whitespace-only result is retried one character later.
        /// </summary>
        private string NextWordWords(string value, int index, List<int> wordSeparators)
        {
            for (; index < value.Length; ++index)
            {
                string text = AcceptedWords(value, index, wordSeparators);

                if (string.IsNullOrEmpty(text))
                {
                    break;
                }

                if (!string.IsNullOrEmpty(text.Trim()))
                {
                    return text;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses the merged list from StartExtract, so database words are matched together with the
        /// configured ones.
        /// </summary>
        private string AcceptedWords(string value, int index, List<int> wordSeparators)
        {
            if (0 >= ExportAcceptWords.Length)
            {
                return string.Empty;
            }
            
            return ContainsWords(value, index, ExportAcceptWords, wordSeparators);
        }

        /// <summary>
        /// Tests a single chosen word against the reject list. A non-empty result means the word is
        /// rejected.
        /// </summary>
        private string RejectedWords(string value)
        {
            if (0 >= RejectWords.Length)
            {
                return string.Empty;
            }

            return ContainsWords(value, 0, RejectWords, ExtractUtilities.WordSeparators(value));
        }

        /// <summary>
        /// Finds the earliest position where any listed word starts, using m_Comparison. Without
        /// whole-word mode, the hit is widened to the enclosing boundaries. In whole-word mode, the
        /// word must start and end on boundaries, and the first matching listed word in list order
        /// wins at each start.
        /// </summary>
        private string ContainsWords(string line, int index, string[] words, List<int> wordSeparators)
        {
            int x;

            if (!WholeWord)
            {
                for (x = index; x < line.Length; ++x)
                {
                    if (' ' != line[x])
                    {
                        string sub = line.Substring(x);
                        foreach (string word in words)
                        {
                            // The first word in list order that matches at position x is used,
                            // even if a longer listed word would also match there.
                            if (sub.StartsWith(word, m_Comparison))
                            {
                                int iWordStart = 0, length = word.Length;
                                // Widens the hit in the same way as ContainsMask. For example,
                                // "ABC" found at 2 in "xxABCyy zz" with boundaries 0, 7 and 8
                                // returns "xxABCyy".
                                foreach (int wordStart in wordSeparators)
                                {
                                    if (wordStart <= x)
                                    {
                                        iWordStart = wordStart;
                                    }
                                    if (wordStart >= x + length)
                                    {
                                        return line.Substring(iWordStart, wordStart - iWordStart);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (int wordStart in wordSeparators)
                {
                    if (wordStart >= index && wordStart < line.Length && ' ' != line[wordStart])
                    {
                        string sub = line.Substring(wordStart);
                        foreach (string word in words)
                        {
                            // Requires a boundary right after the listed word, so "VAT" does not
                            // match the start of "VATNO".
                            if (sub.StartsWith(word, m_Comparison) && wordSeparators.Contains(wordStart + word.Length))
                            {
                                // Takes the text from the line rather than from the list, so the
                                // result keeps the source's own casing.
                                return sub.Substring(0, word.Length);
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }
        #endregion
    }
}
