/*
 * Holds the settings of a batch-edit rule that appends the .tif files found in a folder to the
 * first document or to every document of a batch. The settings are the enabled flag, a folder
 * expression, an error mode, a selection, an index field name and a description. They are saved in
 * a versioned binary layout, read back through the deserializing constructor and edited in a setup
 * dialog. When the rule runs, Batch evaluates the folder expression separately for each chosen
 * document and builds a new batch from the results.
 */
using Kofax.Eclipse.Base;
using CB;
using GALRANIA.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MisaRoLib;
using DevExpress.XtraBars;

namespace MisaRo.Rules.Edit.AddFolder
{
   internal class ERuleAddFolder : IEditRule
   {
      /// <summary>
      /// Backing field for Enabled.
      /// </summary>
      internal bool On;
      internal string Folder = string.Empty;
      /// <summary>
      /// In Batch, Continue leaves a document unchanged when its folder is missing, and any other
      /// value throws.
      /// </summary>
      internal enum ErrorMode { Continue, Abort }
      internal ERuleAddFolder.ErrorMode Error;
      /// <summary>
      /// In Batch, 0 applies the rule to every document and any other value to the first document
      /// only.
      /// </summary>
      internal int Selection;
      /// <summary>
      /// Batch compares this to the batch's index field labels, ignoring case, and passes the
      /// matching position on to the documents that receive images.
      /// </summary>
      internal string IndexFieldName = string.Empty;
      internal string m_Description = string.Empty;

      #region IRule Members
      public Guid Id { get { return new Guid("{CE044331-4656-484e-8BFB-42D489768BAF}"); } }
      public string Name { get { return "Add Folder"; } }
      public bool Enabled { get { return On; } set { On = value; } }
      public string Description { get { return m_Description; } set { m_Description = value; } }

      public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
      {
         try
         {
            // Create a menu to evaluate the folder string
            EvaluateDocumentCopyFile.Instance.UpdateMenu(null, null, indexFieldNames);
            // Only a Selection of 1 is described as "the first document"; every other value reads
            // "all documents".
            return string.Format("Append {0} to {1}", EvaluateDocumentCopyFile.Instance.Localize(Folder), 1 == Selection ? "the first document" : "all documents");
         }
         catch (Exception ex) { return "Error"; }
      }
      #endregion

      #region ERuleAddFolder Public Members
      internal ERuleAddFolder()
      {
         On = true;
         Folder = string.Empty;
         Error = ErrorMode.Continue;
         Selection = 0;
         IndexFieldName = string.Empty;
         m_Description = "Appends all single-page tif images in the selected folder to the selected documents";
      }
      /// <summary>
      /// Chains to the default constructor so that On and the default description are set first.
      /// </summary>
      internal ERuleAddFolder(string folder, ErrorMode error, int selection, string indexFieldName) : this()
      {
         Folder = folder;
         Error = error;
         Selection = selection;
         IndexFieldName = indexFieldName;
      }
      /// <summary>
      /// Reads fields in the order the stored version wrote them, and version 3 must mirror
      /// Serialize.
      /// </summary>
      internal ERuleAddFolder(Deserializer reader)
      {
         try
         {
            IndexFieldName = string.Empty;
            switch (reader.ReadInt32()) // version
            {
               case 0:
                  On = reader.ReadBoolean();
                  // Version 0 folders are wrapped in double quotes, so C:\Scans becomes
                  // "C:\Scans", while versions 1 and later are used as stored.
                  Folder = "\"" + reader.ReadString() + "\"";
                  // Versions 0 and 1 stored no error mode, so Continue is assumed.
                  Error = ErrorMode.Continue;
                  Selection = reader.ReadInt32();
                  m_Description = reader.ReadString();
                  break;

               case 1:
                  On = reader.ReadBoolean();
                  Folder = reader.ReadString();
                  Error = ErrorMode.Continue;
                  Selection = reader.ReadInt32();
                  m_Description = reader.ReadString();
                  break;

               case 2:
                  On = reader.ReadBoolean();
                  Folder = reader.ReadString();
                  Error = (ErrorMode)reader.ReadInt32();
                  Selection = reader.ReadInt32();
                  m_Description = reader.ReadString();
                  break;

               case 3:
                  On = reader.ReadBoolean();
                  Folder = reader.ReadString();
                  Error = (ErrorMode)reader.ReadInt32();
                  Selection = reader.ReadInt32();
                  IndexFieldName = reader.ReadString();
                  m_Description = reader.ReadString();
                  break;

               default:
                  // This exception is caught below, so an unknown version falls back to the
                  // defaults.
                  throw new Exception("Deserialization: Unexpected version.");
            }
         }
         catch (Exception ex)
         {
            // Any read failure replaces every field with the default constructor's values instead
            // of keeping a partly read state.
            ERuleAddFolder defaults = new ERuleAddFolder();
            On = defaults.On;
            Folder = defaults.Folder;
            Error = defaults.Error;
            Selection = defaults.Selection;
            IndexFieldName = defaults.IndexFieldName;
            m_Description = defaults.Description;
         }
      }
      public void Serialize(Serializer writer)
      {
         // Version 3 layout, whose field order must match case 3 of the deserializing constructor.
         writer.Write(3); // version
         writer.Write(On);
         writer.Write(Folder);
         writer.Write((int)Error);
         writer.Write(Selection);
         writer.Write(IndexFieldName);
         writer.Write(m_Description);
      }
      #endregion

      #region ToString
      public override string ToString()
      {
         return Name;
      }
      #endregion

      #region IEditRule Members
      /// <summary>
      /// Copies the dialog's values only when the user clicks OK and then returns true; Enabled and
      /// Description are not touched.
      /// </summary>
      public bool Setup(DateTime setupStart, IList<IExporter> exporters, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
      {
         using (ERuleAddFolderSetupDialog dialog = new ERuleAddFolderSetupDialog(exporters, documents, indexFieldNames, this))
         {
            if (DialogResult.OK == dialog.ShowDialog())
            {
               Folder = dialog.Folder;
               Error = dialog.Error;
               Selection = dialog.Selection;
               IndexFieldName = dialog.IndexFieldName;
               return true;
            }
         }
         return false;
      }

      public ICbBatch Batch(string connectorStringId, string jobName, ICbBatch batch, IList<IExporter> exporters)
      {
         Batch appendix = new Batch(batch);
         // Passed by ref so that each document receiving images can advance the sheet count for
         // the documents after it.
         int maxSheetNumber = GALRANIA.Common.Utilities.BatchSheeNumber(batch);

         // get index field, if any
         int selectedIndex;
         // Scans from the last field to the first, so the highest matching position wins; with no
         // match the loop ends at -1, which is passed on unchanged.
         for (selectedIndex = batch.IndexFieldCount - 1; 0 <= selectedIndex; selectedIndex--)
            if (0 == string.Compare(IndexFieldName, batch.GetIndexField(selectedIndex).Label, StringComparison.CurrentCultureIgnoreCase))
               break;

         // append images
         for (int documentIndex = 0; documentIndex < batch.DocumentCount; documentIndex++)
         {
            // GetDocument is 1-based, hence 1 + documentIndex.
            ICbDocument document = batch.GetDocument(1 + documentIndex);
            if (0 == Selection || 0 == documentIndex) // first or all
            {
              List<string> documentIndexValues = new List<string>();
               for (int index = 0; index < document.IndexDataCount; index++) documentIndexValues.Add(document.GetIndexDataValue(index));
               // The expression is evaluated per document, using that document's number, page
               // count, index values and the current time.
               string actualFolder = EvaluateDocumentCopyFile.Instance.Evaluate(Folder, batch.Name, DateTime.Now, document.Number, document.PageCount, documentIndexValues);

               // A missing folder with Continue leaves the document as it is.
               if (!Directory.Exists(actualFolder))
               { if (ErrorMode.Continue != Error) throw new Exception("'Append Kofax Images': Folder not found: " + actualFolder);}
               else
               {
                  // Keying by file name orders the images by name, so a.tif comes before b.tif;
                  // subfolders are not searched.
                  SortedList<string, string> links = new SortedList<string, string>();
                  string[] files = Directory.GetFiles(actualFolder, "*.tif", SearchOption.TopDirectoryOnly);
                  foreach (var filePath in files) { links.Add(System.IO.Path.GetFileName(filePath), filePath); }
                  // The document is replaced by a wrapper carrying copies of the images only when
                  // at least one .tif was found.
                  if (0 < links.Count) document = new DocumentWithCopyOfImages(document, links, selectedIndex, ref maxSheetNumber);
               }
            }
            // Every document, changed or not, is added to the new batch in its original order.
            appendix.AppendDocument(document);
         }
         return appendix;
      }
      #endregion
  }
}
