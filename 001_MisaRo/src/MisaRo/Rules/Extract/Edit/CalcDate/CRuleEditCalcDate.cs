/*
 * Defines an extraction rule that shifts a date held in one index field by a day count held in
 * another, then writes the formatted results into a third field. Setup shows a dialog seeded with
 * this rule and copies its choices back. Serialize and the Deserializer constructor persist the
 * same eight values in a fixed order under version 0. Apply resolves the three field names to
 * positions in the index array and calls Format for every pair of day and date values. Format
 * parses with EvaluateDateInputFormat, adds or subtracts the days according to Add, and renders
 * with EvaluateDateOutputFormat.
 */
using System;
using System.Collections.Generic;

using Kofax.Eclipse.Base;
using GALRANIA.Common;

using MisaRoLib;



namespace MisaRo.Rules.Extract.Edit.CalcDate
    {
    internal class CRuleEditCalcDate : IExtractRule
        {
        /// <summary>
        /// Date and Days hold index field names, not literal values; Apply looks both up in the
        /// index array alongside IndexFieldName, which is the target.
        /// </summary>
        internal                        bool        On;
        internal                        String      IndexFieldName;
        internal                        String      Date;
        internal                        String      DateSourceFormat;
        internal                        String      DateOutputFormat;
        internal                        bool        Add;
        internal                        String      Days;



        #region Rule (Interface)
        public Guid Id
            {
            get
                {
                // The value is fixed, so every call returns an equal Guid that identifies this
                // rule type.
                return new Guid("E1A2F202-8906-4c13-A4F3-8687436AC466");
                }
            }


        public String Name
            {
            get
                {
                return "Calculate date";
                }
            }


        public bool Enabled
            {
            get
                {
                return On;
                }

            set
                {
                On = value;
                }
            }


        public String Description
            {
            get
                {
                return m_Description;
                }

            set
                {
                m_Description = value;
                }
            }


        /// <summary>
        /// Builds a one-line summary from the stored field names. For example, IndexFieldName Due,
        /// Date Invoice, Add true and Days Term give "Due:  Invoice + Term", with two spaces
        /// because the format ends in a space and the concatenation adds another.
        /// </summary>
        public String Settings(BrowseMode browseMode, List <String> indexFieldNames)
            {
            String  estr;


            estr = String.Format("{0}: ", IndexFieldName);

            try
                {
                estr += " " + Date + " " + (Add ? "+" : "-") + " " + Days;
                }
            catch (Exception)
                {
                }

            return estr;
            }
        #endregion // Rule (Interface)


        internal                        String      m_Description = String.Empty;


        internal CRuleEditCalcDate()
            {
            On                  = true;
            IndexFieldName      = String.Empty;
            Date                = String.Empty;
            // Source and output formats default to the same pattern, so a new rule re-emits dates
            // in the same layout it reads them in.
            DateSourceFormat    = "\"\"<XXXX>\"/\"<NN>\"/\"<EE>\"\"";
            DateOutputFormat    = "\"\"<XXXX>\"/\"<NN>\"/\"<EE>\"\"";
            Add                 = true;
            Days                = String.Empty;
            m_Description       = String.Empty;
            }


        /// <summary>
        ///  Create an instance of this rule from the serialized data.
        /// </summary>
        /// <param name="reader">The deserializer holding the serialized data.</param>
        internal CRuleEditCalcDate(Deserializer reader)
            {
            try
                {
                // Fields are read in exactly the order Serialize writes them, so both sides must
                // change together; otherwise every field after the change is read out of place.
                int version = reader.ReadInt32();
                if  (version == 0)
                    {
                    On                  = reader.ReadBoolean();
                    IndexFieldName      = reader.ReadString();
                    Date                = reader.ReadString();
                    DateSourceFormat    = reader.ReadString();
                    DateOutputFormat    = reader.ReadString();
                    Add                 = reader.ReadBoolean();
                    Days                = reader.ReadString();
                    m_Description       = reader.ReadString();
                    }
                else
                    {
                    throw new Exception("Deserialization: Unexpected version.");
                    }
                }
            catch (Exception)
                {
                // Any read failure or unknown version leaves the rule with the parameterless
                // constructor's defaults rather than a partly loaded state; the Description taken
                // from there is the empty default.
                CRuleEditCalcDate   nrule = new CRuleEditCalcDate();

                On                  = nrule.On;
                IndexFieldName      = nrule.IndexFieldName;
                Date                = nrule.Date;
                DateSourceFormat    = nrule.DateSourceFormat;
                DateOutputFormat    = nrule.DateOutputFormat;
                Add                 = nrule.Add;
                Days                = nrule.Days;
                m_Description       = nrule.Description;
                }
            }


        public void Serialize(Serializer writer)
            {
            // Version 0 is the only version the deserializing constructor accepts.
            writer.Write(0);    // Version.

            writer.Write(On);
            writer.Write(IndexFieldName);
            writer.Write(Date);
            writer.Write(DateSourceFormat);
            writer.Write(DateOutputFormat);
            writer.Write(Add);
            writer.Write(Days);
            writer.Write(m_Description);
            }


        public override String ToString()
            {
            return Name;
            }


        public bool Setup
                (
                DateTime                    setupStart,
                IList < IExporter >         exporters,
                ProgressSettings            progressSettings,
                BrowseMode                  browseMode,
                String                      jobName,
                String                      batchName,
                ICbDocument[]               documents,
                int                         currentDocument,
                int                         currentPage,
                List <String>               indexFieldNames
                )
            {
            // The dialog receives this rule to prefill its controls. On is not copied back, so
            // setup never changes whether the rule is enabled.
            using (CRuleEditCalcDateSetupDialog setupDialog = new CRuleEditCalcDateSetupDialog(exporters, documents, indexFieldNames, this))
                {

                if  (System.Windows.Forms.DialogResult.OK == setupDialog.ShowDialog())
                    {
                    IndexFieldName      = setupDialog.IndexFieldName;
                    Date                = setupDialog.Date;
                    DateSourceFormat    = setupDialog.DateSourceFormat;
                    DateOutputFormat    = setupDialog.DateOutputFormat;
                    Add                 = setupDialog.Add;
                    Days                = setupDialog.Days;
                    Description         = setupDialog.Description;
                    return true;
                    }
                }

            // Cancelling or closing the dialog returns false and leaves every field as it was.
            return false;
            }


        public void StartExtract()
            {
            }


        public void EndExtract()
            {
            }


        public void Apply
                (
                bool                        exporting,
                IList <IExporter>           exporters,
                ProgressSettings            progressSettings,
                String                      progressLevel,
                BrowseMode                  browseMode,
                String                      jobName,
                String                      batchName,
                int                         batchDocumentCount,
                int                         batchPageCount,
                int                         batchSheetCount,
                DateTime                    batchExportTime,
                int                         batchPageNumber,
                ICbDocument                 document,
                DateTime                    documentExportTime,
                int                         pageNumber,
                ref IndexInfo []            indexInfo
                )
            {
            // Date and Days are field names here, resolved to positions the same way as the target
            // field.
            int         iidx            = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
            int         idate           = ExtractUtilities.GetIndex(indexInfo, Date);
            int         idays           = ExtractUtilities.GetIndex(indexInfo, Days);
            List<String>   targetValue     = new List <String>();

            // Days values form the outer loop and dates the inner one. With days 30 and 60 and
            // dates A and B, the results come out in the order A+30, B+30, A+60, B+60.
            foreach (String str_days in indexInfo[idays].Values)
                {
                int     days            = Convert.ToInt32(str_days);

                foreach (String source in indexInfo[idate].Values)
                    {
                    try
                        {
                        String  ttargetValue;

                        ttargetValue = Format(source, days, DateSourceFormat, DateOutputFormat);

                        // A pair that throws while parsing or formatting, or that formats to null
                        // or empty text, is dropped without stopping the other pairs.
                        if  (!String.IsNullOrEmpty(ttargetValue))
                            {
                            targetValue.Add(ttargetValue);
                            }
                        }
                    catch (Exception)
                        {
                        }
                    }
                }

            // The target field's values are replaced outright, and become an empty array when no
            // pair produced a result.
            indexInfo[iidx].Values = targetValue.ToArray();
            }


        internal String Format(String value, int days, String sourceFormat, String outputFormat)
            {
            int     chars;
            // The sign comes from Add, not from the caller: with Add false, days 30 becomes a
            // 30-day subtraction, and a negative days value with Add true also moves the date
            // back, in whole days.
            DateTime    idate   = EvaluateDateInputFormat.Instance.Evaluate(sourceFormat, value, out chars)
                                    + new TimeSpan((Add ? +days : -days), 0, 0, 0);
            return EvaluateDateOutputFormat.Instance.Evaluate(outputFormat, idate);
            }
        }// class CRuleEditCalcDate : IExtractRule;
    }
