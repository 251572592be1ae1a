/*
 * Acts as a batch-mode release script that the host drives through CustomizeSettings,
 * StartRelease, StartBatch, one Release call per document, EndBatch and EndRelease. Released
 * documents are collected into an in-memory batch. At EndBatch that batch is wrapped in turn by
 * page deletion or separation, edit rules, extraction, validation, formatting and merging. The
 * result is then handed to each enabled configured connector, which is driven through the same
 * release-script calls. When Retry is on and the export throws, the processed batch is saved to
 * disk so that a later StartBatch can reload it instead of the host's documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using GALRANIA;
using GALRANIA.Common;
using GALRANIA.Common.ProgressIndicator;
using MisaRo.InputOutput.Writer.Exceptions;
using MisaRo.Rules.Edit.ImageEditor;
using MisaRo.Rules.Extract.Message;
using MisaRo.Rules.Validate;
using MisaRoLib;
using DevExpress.LookAndFeel;
using Kofax.Eclipse.Base;
using Kofax.Eclipse.EclipseStorage.Metadata;

namespace MisaRo
{
  /// <summary>
  /// Only batch mode is reported as supported, so the host is expected to call Release(IDocument)
  /// rather than the per-page methods, which throw.
  /// </summary>
  public class ExportConnector : IReleaseScript2, ICbProductInfo
  {
    /// <summary>
    /// This one string serves as the connector name, the settings id, the temp-directory key and
    /// the connector data folder name.
    /// </summary>
    internal static string StringId { get { return "MetaTool"; } }
    /// <summary>
    /// The GUID is read from the assembly's GuidAttribute; if that attribute is absent, the cast
    /// yields null and reading Value throws a NullReferenceException.
    /// </summary>
    public Guid Id { get { return new Guid((Attribute.GetCustomAttribute(System.Reflection.Assembly.GetAssembly(GetType()), typeof(System.Runtime.InteropServices.GuidAttribute), false) as System.Runtime.InteropServices.GuidAttribute).Value); } }
    public string Name { get { return StringId; } }
    public string Description { get { return "Exports enhanced documents, with some added data extracted either from the index values or from images."; } }
    public ReleaseMode WorkingMode { get { return ReleaseMode.ReleaseBatch; } }
    public bool IsSupported(ReleaseMode mode) { return mode == WorkingMode; }

    /// <summary>
    /// Limits for non-activated runs, checked in StartBatch: 11 documents, or 101 pages spread over
    /// any number of documents, makes StartBatch throw.
    /// </summary>
    private const int MaxiDocuments = 10;
    private const int MaxiPages = 100;
    /// <summary>
    /// Set in StartRelease; when false, StartBatch enforces the limits above and ExportBatch wraps
    /// each document in StampedDocument.
    /// </summary>
    private bool m_Activated;

    //public

    public void DeserializeSettings(Stream input)
    {
      // Replaces m_Settings, so it must run before CustomizeSettings, which sizes m_Initialized
      // from the extract rules.
      m_Settings = (MetaToolSettings)new MetaToolSettings().Deserialize(new Deserializer(input));
    }

    public void SerializeSettings(Stream output) { m_Settings.Serialize(StringId, output); }

    public object StartBatch(IBatch expressBatch)
    {
      Utilities.SetThemeName(AppProfileSettings.Instance.ThemeName);
      // Builds <connector data>/Batches/<job name>/<batch name>/<export id>/Saved.CBExportFailed,
      // so m_JobName from CustomizeSettings and m_ExportId from StartRelease must already be set.
      m_BatchFailedRoot = Path.Combine(Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, StringId), "Batches"), m_JobName);
      m_BatchFailedDirectory = Path.Combine(Path.Combine(m_BatchFailedRoot, expressBatch.Name), m_ExportId);
      m_BatchFailedFile = Path.Combine(m_BatchFailedDirectory, "Saved.CBExportFailed");
      m_ValidateFailedBatch = false;
      m_BatchFailed = null;

      // A saved batch is considered only when its marker file exists and Retry is still enabled.
      if (File.Exists(m_BatchFailedFile) && m_Settings.Retry)
      {
        // Export ids not ending in "_0" reload the saved batch silently; the dialog is shown only
        // for "_0" ids.
        if (!m_ExportId.EndsWith("_0")) { m_BatchFailed = DeserializeBatch(); }
        else
        {
          var dialogResult = new Dialog.RecoverBatchDialog().ShowDialog();
          // Ignore discards the saved batch. OK reloads it and marks it for validation again. Any
          // other result reloads it without validation.
          if (System.Windows.Forms.DialogResult.Ignore != dialogResult)
          {
            m_ValidateFailedBatch = System.Windows.Forms.DialogResult.OK == dialogResult;
            if (m_ValidateFailedBatch)
            {
              var batchFailedRoot = Path.Combine(m_BatchFailedRoot, expressBatch.Name);
              // Before revalidating, saved directories for other export ids of this batch are
              // removed, keeping only those ending in "_0".
              foreach (var directory in Directory.GetDirectories(batchFailedRoot))
              {
                if (!directory.EndsWith("_0")) { Utilities.DeleteDirectory(directory); }
              }
            }
            // DeserializeBatch returns null on any error, which sends control into the fresh-batch
            // branch below, and that branch deletes the marker.
            m_BatchFailed = DeserializeBatch();
          }
        }
      }

      // With a recovered batch, m_Batch stays null and Release ignores the host's documents.
      if (null != m_BatchFailed) { m_Batch = null; }
      else
      {
        Utilities.DeleteFile(m_BatchFailedFile);
        // For "_0" ids, every saved batch of the whole job is removed, not just this batch's.
        if (m_ExportId.EndsWith("_0")) { Utilities.DeleteDirectory(m_BatchFailedRoot); }

        if (!m_Activated)
        {
          var reActivate = ExportConnectorSettings.Instance.IsExpired ? "Your Activation Code has expired. " : "";
          // Either limit alone is enough to reject the batch.
          if (MaxiDocuments < expressBatch.DocumentCount || MaxiPages < Utilities.BatchPageCount(expressBatch))
          {
            var subMessage1 = String.Format("You are currently running in demonstration mode, only batches containing up to {0} documents or a total of {1} images can be exported.{2}", MaxiDocuments, MaxiPages, Environment.NewLine);
            var subMessage2 = String.Format("Please delete some documents or images and try again.");
            var subMessage3 = String.IsNullOrEmpty(ExportConnectorSettings.Instance.ExpressId) ? "" : Environment.NewLine + "To switch the selected export connector to production mode, click 'Activate...' in the export setup dialog.";
            throw new Exception(reActivate + subMessage1 + subMessage2 + subMessage3);
          }

          var userPrompt = String.Format("Do you want to export batch {0}?", expressBatch.Name);
          // The confirmation prompt is shown only when an activation code is stored; any answer
          // other than Yes aborts the batch with an exception.
          if (!String.IsNullOrEmpty(ExportConnectorSettings.Instance.ActivationCode))
          {
            var subMessage1 = "You are currently running in demonstration mode, a stamp may be applied to some or all images.";
            if (System.Windows.Forms.DialogResult.Yes != SupraMessageBox.Show(UserLookAndFeel.Default, reActivate + subMessage1 + Environment.NewLine + Environment.NewLine + userPrompt, Name))
            {
              throw new Exception("Export cancelled by user.");
            }
          }
        }
        m_Batch = new Batch(new CbBatch(expressBatch as IBatchEx, false));
      }

      {
        // Extraction runs per document during Release only when Retry is off, the job does not
        // delete first pages, processing is FullBatch and no edit rule is enabled. In every other
        // case, EndBatch extracts after the batch has been reshaped.
        if (m_Settings.Retry || m_DeleteFirstPage) { m_ExtractDuringExport = false; }
        else
        {
          m_ExtractDuringExport = true;
          if (Processing.FullBatch != m_Settings.Processing) { m_ExtractDuringExport = false; }
          else
          {
            foreach (var editRule in m_Settings.EditRules)
            {
              if (!editRule.Enabled) { continue; }
              m_ExtractDuringExport = false;
              break;
            }
          }
        }

        if (m_ExtractDuringExport)
        {
          var extractRules = m_Settings.ExtractRules;
          // Each rule is started here, and m_Initialized records it so that EndBatch's finally
          // block calls EndExtract only on rules that actually started.
          for (var i = 0; i < extractRules.Length; i++)
          {
            extractRules[i].StartExtract();
            m_Initialized[i] = true;
          }
        }
      }

      // No batch handle is used; EndBatch works from fields instead.
      return null;
    }

    public void Release(IDocument nullFieldDocument)
    {
      // A recovered batch is exported as loaded, so host documents are dropped.
      if (null != m_BatchFailed) { return; }

      var document = (ICbDocument)new CbDocument(nullFieldDocument);

      if (m_ExtractDuringExport)
      {
        // The wrapper gets the batch-wide original counts from m_Batch so that extract rules can
        // use batch totals while documents are still arriving.
        document =
          new Rules.Extract.DocumentConverted(true, m_Exporters, m_Settings.ProgressSettings, m_ProgressSubLevel, m_JobName, m_Batch, m_Batch.Name, m_Batch.OriginalBatchDocumentCount, m_Batch.OriginalBatchPageCount, m_Batch.OriginalBatchSheetCount, m_ExportStart, document, m_Settings.ExtractRules);
      }

      m_Batch.AppendDocument(document);
    }

    /// <summary>
    /// The three single-page entry points throw, because WorkingMode is fixed to ReleaseBatch.
    /// </summary>
    public object StartDocument(IDocument doc) { throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name)); }
    public void Release(IPage page) { throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name)); }
    public void EndDocument(IDocument doc, object handle, ReleaseResult result) { throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name)); }

    public void EndBatch(IBatch zatch, object handle, ReleaseResult result)
    {
      try
      {
        // For a non-OK result nothing is exported; only the finally block runs, ending any started
        // extract rules.
        if (ReleaseResult.OK == result)
        {
          // A recovered batch skips deletion, separation, edit and extraction, since it was saved
          // after those steps.
          var batch = m_BatchFailed as ICbBatch;
          if (null == batch)
          {
            batch = m_Batch;

            if (Processing.DeleteFirstImage == m_Settings.Processing) { batch = new BatchWithDeletedPages(true, m_Exporters, m_Settings.ProgressSettings, "1", m_JobName, batch, m_Settings.DeletePageField, m_Settings.DeletePageFieldCondition, m_Settings.SeparateRules); }
            else if (Processing.SeparateBatch == m_Settings.Processing)
            {
              // The first method whose Id equals the configured SeparateMethod is applied; if none
              // matches, the batch passes through unseparated.
              SeparateDocuments.ISeparateMethod[] separateMethods = { new SeparateDocuments.SeparateIfIndexField(), new SeparateDocuments.SeparateEveryPage() };
              foreach (var separateMethod in separateMethods)
              {
                if (!separateMethod.Id.Equals(m_Settings.SeparateMethod)) { continue; }
                batch = separateMethod.Apply(true, m_Exporters, m_Settings.ProgressSettings, "1", m_JobName, batch, m_Settings.SeparateField, m_Settings.DeleteSeparator, m_Settings.SeparateAfter, m_Settings.SeparatorSide, m_Settings.KeepExpressDocuments, m_Settings.SeparateRules);
                break;
              }
            }

            if (0 < m_Settings.EditRules.Length)
            {
              // Enabled edit rules wrap the batch in configuration order, each one receiving the
              // previous result.
              foreach (var rule in m_Settings.EditRules.Where(rule => rule.Enabled))
              {
                // When configured, the progress window is closed before an image-editor rule runs.
                if (m_Settings.ProgressSettings.CloseDuringValidation && rule is ERuleImageEditor) { Rules.Extract.Message.ShowProgress.ExportProgress.Close(); }

                batch = rule.Batch(StringId, m_JobName, batch, m_Exporters);
              }
            }

            // This is the deferred extraction chosen in StartBatch, applied after edits so rules
            // see the edited documents.
            if (!m_ExtractDuringExport && 0 < m_Settings.ExtractRules.Length) { batch = BatchExtracted(batch, m_Settings.ExtractRules); }
          }

          // A recovered batch runs validation, formatting and merging again only when OK was
          // chosen in the recovery dialog; otherwise it is exported exactly as saved.
          if (null == m_BatchFailed || m_ValidateFailedBatch)
          {
            if (0 < m_Settings.ValidateRules.Length)
            {
              var merged = m_Settings.ValidateRules.Where(validateRule => validateRule.Enabled).ToArray();
              batch = new BatchValidated(m_JobName, batch, m_ExportId, m_ExportStart, m_Exporters, merged, m_ValidateFailedBatch, m_Settings.ConfirmExport, m_Settings.ShowErrorMessage, m_Settings.ValidateExportInvalidBatches, m_Settings.InvalidErrorField, m_Settings.ValidatePanelWidth, m_Settings.ProgressSettings.CloseDuringValidation);
            }

            if (0 < m_Settings.FormatRules.Length) { batch = BatchFormatted(batch, m_Settings.FormatRules); }

            // Merging is skipped when invalid documents are routed to separate connectors, keeping
            // each document's Valid flag per document.
            if (!m_Settings.ValidateExportInvalidBatches && m_Settings.MergeDocuments) { batch = new BatchWithMergedDocuments(batch, m_Settings.MergeField, m_Settings.IndexDocumentIndex); }
          }

          try { ExportBatches(batch); }
          catch (Exception)
          {
            if (m_Settings.Retry)
            {
              try
              {
                // On a first failure, the batch is serialized into the directory and the empty
                // marker is written last. If serialization throws, no marker exists and StartBatch
                // will not try to reload.
                if (null == m_BatchFailed)
                {
                  Utilities.DeleteDirectory(m_BatchFailedDirectory);
                  BatchFromDisk.Serialize(batch, m_BatchFailedDirectory);
                  File.WriteAllText(m_BatchFailedFile, String.Empty);
                }
                else
                {
                  // A recovered batch is written to a sibling "_" directory first, and the old
                  // directory is removed and replaced only after that write succeeds.
                  var failedDirectory = m_BatchFailedDirectory + "_";
                  Utilities.DeleteDirectory(failedDirectory);
                  BatchFromDisk.Serialize(batch, failedDirectory);
                  Utilities.DeleteDirectory(m_BatchFailedDirectory);
                  Directory.Move(failedDirectory, m_BatchFailedDirectory);
                  File.WriteAllText(m_BatchFailedFile, String.Empty);
                }
              }
              catch (Exception) { }
            }

            throw;
          }

          // After a successful export of a "_0" id, all saved batches for the job are cleared.
          if (m_ExportId.EndsWith("_0")) { Utilities.DeleteDirectory(m_BatchFailedRoot); }
        }
      }
      finally
      {
        // This runs even when export throws, so every rule started in StartBatch gets exactly one
        // EndExtract and its flag is reset for the next batch.
        for (var i = 0; i < m_Settings.ExtractRules.Length; i++)
        {
          if (!m_Initialized[i]) { continue; }
          m_Settings.ExtractRules[i].EndExtract();
          m_Initialized[i] = false;
        }
      }
    }

    private ICbBatch DeserializeBatch()
    {
      // Any read error is treated as "no saved batch".
      try { return BatchFromDisk.Deserialize(m_BatchFailedDirectory); }
      catch (Exception) { return null; }
    }

    /// <summary>
    /// Runs every rule over every document of the batch. Page and sheet totals are counted once,
    /// before the loop, so each wrapped document receives the same batch-wide figures.
    /// </summary>
    private ICbBatch BatchExtracted(ICbBatch batch, IExtractRule[] rules)
    {
      var extracted = new Batch(batch);

      var originalBatchPageCount = Utilities.BatchPageCount(batch);
      var originalBatchSheetCount = Utilities.BatchSheetCount(batch);

      var started = new bool[rules.Length];
      try
      {
        // Rules are started in order; if one throws, the finally block ends only those whose
        // started flag is set.
        for (var i = 0; i < rules.Length; i++)
        {
          var rule = rules[i];
          rule.StartExtract();
          started[i] = true;
        }

        // Document numbers run inclusively from FirstDocumentNumber to LastDocumentNumber.
        for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
        {
          extracted.AppendDocument(new Rules.Extract.DocumentConverted(true, m_Exporters, m_Settings.ProgressSettings, m_ProgressSubLevel, m_JobName, batch, batch.Name, batch.DocumentCount, originalBatchPageCount, originalBatchSheetCount, m_ExportStart, batch.GetDocument(i), rules));
        }
      }
      finally
      {
        for (var i = 0; i < rules.Length; i++)
        {
          if (!started[i]) { continue; }
          var rule = rules[i];
          rule.EndExtract();
          started[i] = false;
        }
      }
      return extracted;
    }

    /// <summary>
    /// Wraps each document with the format rules in the same way as BatchExtracted, except the
    /// rules need no start or end calls.
    /// </summary>
    private ICbBatch BatchFormatted(ICbBatch batch, IFormatRule[] rules)
    {
      var extracted = new Batch(batch);

      var originalBatchPageCount = Utilities.BatchPageCount(batch);
      var originalBatchSheetCount = Utilities.BatchSheetCount(batch);

      for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
      {
        extracted.AppendDocument(new Rules.Extract.DocumentConverted(true, m_Exporters, m_Settings.ProgressSettings, m_ProgressSubLevel, m_JobName, batch, batch.Name, batch.DocumentCount, originalBatchPageCount, originalBatchSheetCount, m_ExportStart, batch.GetDocument(i), rules));
      }
      return extracted;
    }

    public void EndRelease(object handle, ReleaseResult result)
    {
      try { }
      finally
      {
        // Restores the progress level read in StartRelease, which may be null at top level, so the
        // caller's nesting level is in place again after this connector.
        Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", m_ProgressLevel);
        // Only the outermost instance closes the shared progress window, and only after a
        // successful release.
        if (m_TopMostProgress && ReleaseResult.OK == result) { Rules.Extract.Message.ShowProgress.ExportProgress.Close(); }

        // Pairs with the TempDirectory.Open in StartRelease.
        TempDirectory.Close();
      }
    }

    //private

    private const Int32 m_VersionPatch = 759999999;

    private MetaToolSettings m_Settings;
    private Batch m_Batch;

    private bool m_ExtractDuringExport;
    /// <summary>
    /// One flag per extract rule, sized in CustomizeSettings and indexed in step with
    /// m_Settings.ExtractRules.
    /// </summary>
    private bool[] m_Initialized;
    private DateTime m_ExportStart;
    /// <summary>
    /// Its "_0" suffix decides whether recovery prompts the user and whether job-level saved
    /// batches are cleared.
    /// </summary>
    private string m_ExportId;

    private string m_ProgressLevel;
    /// <summary>
    /// This instance's progress level, one step deeper than the level found in release data.
    /// </summary>
    private string m_ProgressSubLevel;
    private bool m_TopMostProgress;

    private string m_BatchFailedRoot;
    private string m_BatchFailedDirectory;
    private string m_BatchFailedFile;
    private bool m_ValidateFailedBatch;
    /// <summary>
    /// Non-null only when StartBatch reloaded a saved batch; Release and EndBatch branch on it.
    /// </summary>
    private ICbBatch m_BatchFailed;

    private IList<IExporter> m_Exporters;
    private IJob m_Job;
    private string m_JobName;
    private bool m_DeleteFirstPage;
    private IIndexField[] m_IndexFields;
    private IDictionary<string, string> m_ReleaseData;
    private IApplication m_LicenseData;

    public void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
    {
      // The returned date is discarded here, unlike in StartRelease.
      Utilities.ExportDate(releaseData);
      try
      {
        // The temp directory is opened only for the duration of the settings setup and closed
        // again in finally.
        TempDirectory.Open(StringId, m_VersionPatch);
        m_Settings.Setup(this, StringId, exporters, job, releaseData, licenseData);
      }
      finally { TempDirectory.Close(); }
    }

    public void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData)
    {
      m_Exporters = exporters;
      m_Job = job;
      m_JobName = (string)Utilities.GetProperty(job, "Name");
      // Profile is read through reflection, so a job type without a Profile property, or one of
      // another type, throws here.
      m_DeleteFirstPage = ((JobProfile)job.GetType().InvokeMember("Profile", System.Reflection.BindingFlags.GetProperty, null, job, null)).DeleteFirstPageWhenReleasing;
      m_LicenseData = licenseData;
      // Must run after DeserializeSettings so that the array length matches the extract rules.
      m_Initialized = new bool[m_Settings.ExtractRules.Length];
    }

    public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData)
    {
      m_ExportStart = Utilities.ExportDate(releaseData);
      m_ExportId = Utilities.ExportId(releaseData, StringId);

      m_Exporters = exporters;
      m_IndexFields = indexFields;
      m_ReleaseData = releaseData;
      m_LicenseData = licenseData;

      m_ProgressLevel = Utilities.GetKey(m_ReleaseData, "CB_Progress.Level");
      // With no parent level this gives "1"; under a parent at "1" it gives "1.1". Nested
      // connectors started from ExportBatch share m_ReleaseData and therefore go one level deeper.
      m_ProgressSubLevel = (null == m_ProgressLevel ? string.Empty : m_ProgressLevel + ".") + "1";
      Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", m_ProgressSubLevel);
      // The first instance in a chain finds no CB_Progress key and becomes top-most. It publishes
      // its progress settings so that nested instances adopt them in the else branch.
      m_TopMostProgress = null == Utilities.GetKey(m_ReleaseData, "CB_Progress");
      if (m_TopMostProgress)
      {
        Rules.Extract.Message.ShowProgress.ExportProgress.Close();
        Utilities.SetKey(m_ReleaseData, "CB_Progress", string.Empty);
        Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());
      }
      else { m_Settings.ProgressSettings.Settings = Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings"); }

      ExportConnectorSettings.CreateInstance(StringId, licenseData.SerialNumber, licenseData.LicenseLevel);
      m_Activated = ExportConnectorSettings.Instance.CheckActivated();

      // Stays open until EndRelease closes it.
      TempDirectory.Open(StringId, m_VersionPatch);

      var expectedKofaxExpressVersion = Utilities.IsExpectedKofaxExpressVersion();
      // The host version is checked before any batch is accepted.
      if (!expectedKofaxExpressVersion) { throw new Exception(String.Format("The version of Kofax Express is not the expected one ({0})", "3.1 or 3.2")); }

      // The configured merge field must match an index field's Label exactly, or the release is
      // refused up front.
      if (m_Settings.MergeDocuments && !m_IndexFields.Any(indexField => m_Settings.MergeField == indexField.Label)) { throw new Exception("Unable to find the index field selected to merge documents."); }

      // The returned handle carries no information.
      return true;
    }

    //backward compatible operations

    public void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData) { throw new Exception("Obsolete method is called: Setup() v1.0"); }
    public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData) { throw new Exception("Obsolete method is called: StartRelease() v1.0"); }

    //export to the configured connectors

    private void ExportBatches(ICbBatch sourceBatch)
    {
      // Connector 0 always gets the whole batch when enabled and non-empty. With
      // ValidateExportInvalidBatches set, connector 1 gets the valid documents and every later
      // connector the invalid ones. For 5 documents with 2 invalid, connectors 0, 1 and 2 receive
      // 5, 3 and 2.
      for (var i = 0; i < m_Settings.Connector.Length; i++)
      {
        ICbBatch exportedBatch = null;
        if (0 == i)
        {
          if (m_Settings.Connector[i].Enabled && 0 < sourceBatch.DocumentCount) { exportedBatch = sourceBatch; }
        }
        else if (m_Settings.ValidateExportInvalidBatches && m_Settings.Connector[i].Enabled)
        {
          var validDocuments = 1 == i;
          var selectedBatch = BatchWithSelectedDocuments(sourceBatch, validDocuments);
          if (0 < selectedBatch.DocumentCount) { exportedBatch = selectedBatch; }
        }

        if (null != exportedBatch) { ExportBatch(exportedBatch, m_Settings.Connector[i]); }
      }
    }

    /// <summary>
    /// Makes two passes, first counting matches so the new batch can be sized, then appending them.
    /// Documents are addressed from 1 to DocumentCount here.
    /// </summary>
    private static ICbBatch BatchWithSelectedDocuments(ICbBatch batch, bool validDocuments)
    {
      var selectedCount = 0;
      for (var i = 0; i < batch.DocumentCount; i++)
      {
        var document = batch.GetDocument(i + 1);
        if (validDocuments == document.Valid) { selectedCount++; }
      }

      var selected = new Batch(batch, selectedCount);
      for (var i = 0; i < batch.DocumentCount; i++)
      {
        var document = batch.GetDocument(i + 1);
        if (validDocuments == document.Valid) { selected.AppendDocument(document); }
      }
      return selected;
    }

    /// <summary>
    /// Drives another connector through the full release-script lifecycle, rebuilding it from the
    /// stored GUID and settings on every call.
    /// </summary>
    private void ExportBatch(ICbBatch batch, Connector connector)
    {
      IReleaseScript2 releaseScript = null;
      object releaseHandle = null;
      var releaseStarted = false;
      object batchHandle = null;
      var batchStarted = false;
      var expressBatch = new ExpressBatch(batch, m_Settings.LineSeparator);
      try
      {
        releaseScript = Utilities.DeserializeConnector(connector.Guid, connector.ConnectorSettings);
        var exporters = Utilities.DeserializeExporters(connector.ExporterSettings);
        releaseScript.CustomizeSettings(exporters, m_Job, m_LicenseData);
        releaseHandle = releaseScript.StartRelease(exporters, m_IndexFields, m_ReleaseData, m_LicenseData);
        releaseStarted = true;
        batchHandle = releaseScript.StartBatch(expressBatch);
        batchStarted = true;

        for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
        {
          var cbDocument = batch.GetDocument(i);
          // Without activation, every document passed to a connector goes through StampedDocument.
          IDocument document = new ExpressDocument(m_Activated ? cbDocument : new StampedDocument(cbDocument), m_Settings.LineSeparator);
          // Batch-mode connectors receive whole documents; others get StartDocument, one Release
          // per page, then EndDocument, reporting Failed unless every page was released.
          if (ReleaseMode.ReleaseBatch == releaseScript.WorkingMode) { releaseScript.Release(document); }
          else
          {
            var documentResult = ReleaseResult.Failed;
            var documentHandle = releaseScript.StartDocument(document);
            try
            {
              for (var page = 1; page <= document.PageCount; page++) { releaseScript.Release(document.GetPage(page)); }
              documentResult = ReleaseResult.OK;
            }
            finally { releaseScript.EndDocument(document, documentHandle, documentResult); }
          }
        }

        // Each flag is cleared before its OK call, so if EndBatch throws, finally sends only
        // EndRelease(Failed) and does not end the batch a second time.
        batchStarted = false;
        releaseScript.EndBatch(expressBatch, batchHandle, ReleaseResult.OK);
        releaseStarted = false;
        releaseScript.EndRelease(releaseHandle, ReleaseResult.OK);
      }
      finally
      {
        if (releaseStarted)
        {
          try
          {
            // The nested try ensures EndRelease(Failed) still runs when the failing EndBatch
            // throws.
            if (batchStarted) { releaseScript.EndBatch(expressBatch, batchHandle, ReleaseResult.Failed); }
          }
          finally { releaseScript.EndRelease(releaseHandle, ReleaseResult.Failed); }
        }
      }
    }

    //CbProductInfo

    public System.Collections.Generic.IDictionary<string, string[]> ProductInfos(System.Collections.Generic.IDictionary<string, string[]> parameters)
    {
      // The incoming parameters are ignored; the same fixed identity and file lists are returned
      // on every call, with the assembly version read at run time.
      return new System.Collections.Generic.Dictionary<string, string[]>
      {
        {"GALRANIA.Id", new string[] { "0", Id.ToString(), Name, ExportConnector.StringId, System.Reflection.Assembly.GetAssembly(GetType()).GetName().Version.ToString(), "Kofax Express,Export Connectors", "Kofax Express,3.2" }},
        {"GALRANIA.Exp.Bin", new string[] {"CyviTra.dll","MisaRo_Ext.dll","MisaRo_Ext.exe","MisaRo_Ex2.exe","MisaRo_Jobpac.dll","MisaRo_PostAssist.dll","MisaRo_SharePoint.dll","MisaRoLib.dll","Microsoft.IdentityModel.dll","RV.Web.dll","SoftekBarcode64DLL.dll","SoftekBarcodeDLL.dll","SoftekBarcodeNet.dll","Jaltavio.Norvabex.ClientSDK.dll","Jaltavio.Norvabex.RegisteredLettersSDK.dll","SQLite.Interop.dll","System.Data.SQLite.dll","TOCR40.gar","TOCR40.qnp","TOCR40.teh","TOCRR.ini","TOCRRdll.dll","TOCRRService.exe"}},
        {"GALRANIA.Uninst.Exp.Bin", new string[] {"SoftekBarcodeLib3.dll", "x64\\SoftekBarcode.dll", "x86\\SoftekBarcode.dll"}},
        {"GALRANIA.Exp.Bin.NoDel", new string[] {"DefaultOutputImage.tif"}},
        {"GALRANIA.Exp.Bin.DelIfLast", new string[] {"Interop.LIBNAME.dll", "Newtonsoft.Json.dll", "CB_ProductInfo.dll", "CB_Progress.exe"}},
        {"GALRANIA.SQLite", new string[] {}}
      };
    }
  }
}
