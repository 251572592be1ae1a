/*
 * A configurable extraction rule that copies selected lines, picked by a list of one-based line
 * numbers, from the values of a source index field into a target index field. Apply resolves both
 * fields in the index data and evaluates the number list against the source's line count. It then
 * builds the new target values from the kept old values and the matched lines, optionally dropping
 * duplicates. Setup fills the settings from a modal dialog, and Serialize and the reader
 * constructor store and restore them in a versioned binary layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Find.LineLineNumber
{
  internal class CRuleFindLineLineNumber : IExtractRule
  {
    internal bool On;
    internal String IndexFieldName;
    internal String SourceFieldName;
    internal String LineNumbers;
    internal Boolean AppendToField;
    internal Boolean ClearIfBlank;
    internal Boolean DeleteDuplicates;
    internal Boolean CaseSensitive;

    #region IRule Members

    public Guid Id
    {
      // Builds the same identifier on every call, so every instance of this rule reports one fixed
      // Id.
      get { return new Guid("7D5C2D93-C57F-4915-BCD5-11080D39AE30"); }
    }

    public String Name
    {
      get { return "Find line with line number"; }
    }

    public bool Enabled
    {
      get { return On; }
      set { On = value; }
    }

    public String Description
    {
      get { return m_Description; }
      set { m_Description = value; }
    }

    public String Settings(BrowseMode browseMode, List<string> indexFieldNames)
    {
      // With index field "A", source "B" and line numbers "2,4", the result is "A - B[2,4]", with
      // no space before the bracket.
      String settings = String.Format("{0} - {1}", IndexFieldName, SourceFieldName);
      settings += String.Format("[{0}]", LineNumbers);
      return settings;
    }

    #endregion

    internal String m_Description = String.Empty;

    internal CRuleFindLineLineNumber()
    {
      On = true;
      IndexFieldName = String.Empty;
      SourceFieldName = String.Empty;
      LineNumbers = String.Empty;
      AppendToField = false;
      // Defaults here double as the fallback values that the reader constructor copies when
      // deserialization fails.
      ClearIfBlank = true;
      DeleteDuplicates = false;
      CaseSensitive = false;
      m_Description = String.Empty;
    }

    internal CRuleFindLineLineNumber(Deserializer reader)
    {
      try
      {
        // Each version case must read fields in exactly the order they were written; versions 0 to
        // 3 lack later fields, which then get the defaults.
        int Version = reader.ReadInt32();
        switch (Version)
        {
          case 0:
            On = reader.ReadBoolean();
            IndexFieldName = reader.ReadString();
            SourceFieldName = reader.ReadString();
            // Version 0 stored an extra boolean before the line number; it is read only to advance
            // the reader and is discarded.
            reader.ReadBoolean();
            LineNumbers = ReadLineNumber(reader);
            AppendToField = false;
            ClearIfBlank = true;
            DeleteDuplicates = false;
            CaseSensitive = false;
            m_Description = reader.ReadString();
            break;
          case 1:
            On = reader.ReadBoolean();
            IndexFieldName = reader.ReadString();
            SourceFieldName = reader.ReadString();
            LineNumbers = ReadLineNumber(reader);
            AppendToField = reader.ReadBoolean();
            ClearIfBlank = reader.ReadBoolean();
            DeleteDuplicates = false;
            CaseSensitive = false;
            m_Description = reader.ReadString();
            break;
          case 2:
            On = reader.ReadBoolean();
            IndexFieldName = reader.ReadString();
            SourceFieldName = reader.ReadString();
            LineNumbers = ReadLineNumber(reader);
            AppendToField = reader.ReadBoolean();
            ClearIfBlank = reader.ReadBoolean();
            DeleteDuplicates = reader.ReadBoolean();
            CaseSensitive = false;
            m_Description = reader.ReadString();
            break;
          case 3:
            On = reader.ReadBoolean();
            IndexFieldName = reader.ReadString();
            SourceFieldName = reader.ReadString();
            LineNumbers = ReadLineNumber(reader);
            AppendToField = reader.ReadBoolean();
            ClearIfBlank = reader.ReadBoolean();
            DeleteDuplicates = reader.ReadBoolean();
            CaseSensitive = reader.ReadBoolean();
            m_Description = reader.ReadString();
            break;
          case 4:
            On = reader.ReadBoolean();
            IndexFieldName = reader.ReadString();
            SourceFieldName = reader.ReadString();
            // From version 4 on, the line numbers are stored as the list text itself rather than
            // as one integer.
            LineNumbers = reader.ReadString();
            AppendToField = reader.ReadBoolean();
            ClearIfBlank = reader.ReadBoolean();
            DeleteDuplicates = reader.ReadBoolean();
            CaseSensitive = reader.ReadBoolean();
            m_Description = reader.ReadString();
            break;
          default:
            throw new Exception("Deserialization: Unexpected version.");
        }
      }
      catch (Exception)
      {
        // Any read failure, including an unknown version, resets every setting to the
        // parameterless constructor's defaults instead of leaving a half-read rule.
        CRuleFindLineLineNumber Temp = new CRuleFindLineLineNumber();
        On = Temp.On;
        IndexFieldName = Temp.IndexFieldName;
        SourceFieldName = Temp.SourceFieldName;
        LineNumbers = Temp.LineNumbers;
        AppendToField = Temp.AppendToField;
        ClearIfBlank = Temp.ClearIfBlank;
        DeleteDuplicates = Temp.DeleteDuplicates;
        CaseSensitive = Temp.CaseSensitive;
        m_Description = Temp.Description;
      }
    }

    private String ReadLineNumber(Deserializer reader)
    {
      int intLineNumber = reader.ReadInt32();
      // Versions 0 to 3 stored a single integer; non-negative values are shifted up by one, so a
      // stored 0 becomes "1" and 4 becomes "5", while negative values pass through unchanged, so
      // -1 stays "-1".
      return Convert.ToString(0 <= intLineNumber ? intLineNumber + 1 : intLineNumber);
    }

    #region IRule Members

    public void Serialize(Serializer writer)
    {
      // The field order written below must match the version 4 case of the reader constructor.
      writer.Write(4);    // Serialization Version Code
      writer.Write(On);
      writer.Write(IndexFieldName);
      writer.Write(SourceFieldName);
      writer.Write(LineNumbers);
      writer.Write(AppendToField);
      writer.Write(ClearIfBlank);
      writer.Write(DeleteDuplicates);
      writer.Write(CaseSensitive);
      writer.Write(m_Description);
    }

    #endregion

    public override String ToString()
    {
      return Name;     
    }

    public bool Setup(DateTime setupStart,
        IList<IExporter> exporters,
        ProgressSettings progressSettings,
        BrowseMode browseMode,
        String jobName,
        String batchName,   
        ICbDocument[] documents,
        int currentDocument,
        int currentPage,
        List<string> indexFieldNames)
    {
      using (CRuleFindLineLineNumberSetupDialog Dialog = new CRuleFindLineLineNumberSetupDialog(exporters, documents, indexFieldNames, this))
      {
        // Settings change only when the dialog returns OK; Enabled is not taken from the dialog,
        // and cancelling returns false with the rule untouched.
        if (DialogResult.OK == Dialog.ShowDialog())
        {
          IndexFieldName = Dialog.IndexFieldName;
          SourceFieldName = Dialog.SourceFieldName;
          LineNumbers = Dialog.LineNumbers;
          AppendToField = Dialog.AppendToField;
          ClearIfBlank = Dialog.ClearIfBlank;
          DeleteDuplicates = Dialog.DeleteDuplicates;
          CaseSensitive = Dialog.CaseSensitive;
          Description = Dialog.Description;
          return true;
        }
      }
      return false;
    }

    public void StartExtract()
    {
    }

    public void EndExtract()
    {
    }

    public void Apply(
      bool exporting,
      IList<IExporter> exporters,
      ProgressSettings progressSettings,
      string progressLevel,
      BrowseMode browseMode,
      String jobName,
      String batchName,
      int batchDocumentCount,
      int batchPageCount,
      int batchSheetCount,
      DateTime batchExportTime,
      int batchPageNumber,
      ICbDocument document,
      DateTime documentExportTime,
      int pageNumber,
      ref IndexInfo[] indexInfo)
    {
      int intIndexFieldIndex = ExtractUtilities.GetIndex(indexInfo, IndexFieldName);
      int intSourceFieldIndex = ExtractUtilities.GetIndex(indexInfo, SourceFieldName);
      String[] strSourceFieldValues = indexInfo[intSourceFieldIndex].Values;
      List<int> arrLineNumbers = new List<int>();
      try
      {
        // The source's value count is passed so the list can be evaluated against the actual
        // number of lines.
        arrLineNumbers = NumberList.Evaluate(LineNumbers, strSourceFieldValues.Length);
      }
      catch (InvalidListException)
      {
        /* exception handled by treating value of arrLineNumbers as an empty List */
      }
      List<String> arrLineMatches = new List<String>();
      foreach (int item in arrLineNumbers)
      {
        if (Utilities.In(item, 1, strSourceFieldValues.Length))
        {
          arrLineMatches.Add(strSourceFieldValues[item - 1]);
        }
      }
      List<String> arrTargetValues = new List<String>();
      // Decides whether old target values are kept. When target and source are the same field,
      // they survive only with no matches and ClearIfBlank off. For different fields, matches keep
      // them only with AppendToField on, and no matches keep them only with ClearIfBlank off.
      // Example: different fields, two matches and AppendToField off gives a target of just those
      // two lines.
      if (intIndexFieldIndex == intSourceFieldIndex ? (!ClearIfBlank && 0 == arrLineMatches.Count) : (0 != arrLineMatches.Count ? AppendToField : !ClearIfBlank))
        arrTargetValues.AddRange(indexInfo[intIndexFieldIndex].Values);
      if (DeleteDuplicates)
      {
        foreach (String strValue in arrLineMatches)
        {
          bool bFound = false;
          foreach (String strPriorValue in arrTargetValues)
          {
            // Each match is compared against the target list, which already holds earlier added
            // matches, so repeats among the matched lines are dropped as well as repeats of kept
            // old values.
            if (0 == String.Compare(strPriorValue, strValue, CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase))
            {
              bFound = true;
              break;
            }
          }
          if (!bFound)
            arrTargetValues.Add(strValue);
        }
        // Emptied because unique matches were already added above; otherwise the AddRange below
        // would add them a second time.
        arrLineMatches = new List<String>();
      }
      arrTargetValues.AddRange(arrLineMatches);
      // Replaces the target field's values in the caller's array; an empty list leaves the field
      // with no values.
      indexInfo[intIndexFieldIndex].Values = arrTargetValues.ToArray();
      return;
    }
  }
}
