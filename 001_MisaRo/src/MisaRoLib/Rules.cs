using System;
using System.Collections.Generic;
using System.Drawing;
using Kofax.Eclipse.Base;

namespace MisaRoLib
{
	/// <summary>
	/// What every rule (separate, edit, extract, validate, format) has: an id that selects its
	/// reader, a name, the on/off switch, the user's description, the settings text of the rule
	/// lists, and its own data.
	/// </summary>
	public interface IRule
	{
		Guid Id { get; }
		string Name { get; }
		bool Enabled { get; set; }
		string Description { get; set; }
		string Settings(BrowseMode browseMode, List<string> indexFieldNames);
		void Serialize(Serializer writer);
	}

	/// <summary>
	/// A rule that sets index values of a document (or of one page of it).
	/// </summary>
	public interface IFormatRule : IRule
	{
		bool Setup(DateTime setupStart, IList<IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames);
		void Apply(bool exporting, IList<IExporter> exporters, GALRANIA.Common.ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo);
	}

	/// <summary>
	/// A rule of the extraction and separation lists; told when a run over a batch starts and ends.
	/// </summary>
	public interface IExtractRule : IFormatRule
	{
		void StartExtract();
		void EndExtract();
	}

	/// <summary>
	/// An extract rule that reads a zone of a page image: the page it shows and the zone.
	/// </summary>
	public interface IExtractRuleExtract : IExtractRule
	{
		int ShowPage(BrowseMode browseMode, int defaultPage, ICbDocument document);
		SelectionType SelectionType { get; }
		RectangleF SelectionCm { get; }
		SizeF ImageSizeCm { get; }
		ContentAlignment Alignment { get; }
	}

	/// <summary>
	/// A rule that changes the batch itself (pages added, clipped, edited) before extraction.
	/// </summary>
	public interface IEditRule : IRule
	{
		bool Setup(DateTime setupStart, IList<IExporter> exporters, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames);
		ICbBatch Batch(string connectorStringId, string jobName, ICbBatch batch, IList<IExporter> exporters);
	}

	/// <summary>
	/// How a rule is run or set up. The code knows three cases, each under several names:
	/// a whole document (the extraction setup, the rule lists), one page at a time (separation,
	/// page deletion, the separation setup), and the export of a document (Source, where page
	/// selections apply and no current page is given).
	/// </summary>
	public enum BrowseMode
	{
		Document = 0,
		DOCUMENT = Document,
		Extract = Document,
		Single = Document,
		Add = Document,
		Edit = Document,
		User = Document,

		Batch = 1,
		BATCH = Batch,
		byBatch = Batch,
		Separate = Batch,
		Separation = Batch,
		Page = Batch,
		Pages = Batch,
		Sheet = Batch,
		Double = Batch,
		Verify = Batch,
		VerifyData = Batch,
		Proofing = Batch,

		Source = 2,
	}

	/// <summary>
	/// The zone a rule reads, stored as its number. 0 is a zone drawn by the user (and the value
	/// of old settings without a zone type).
	/// </summary>
	public enum SelectionType
	{
		Lasso = 0,
		Rectangle = Lasso,
		Style = Lasso,
		Manual = Lasso,
		Zone = Lasso,
		None = Lasso,
		Free = Lasso,
		Point = Lasso,
		Snippet = Lasso,
		Word = Lasso,
		Line = Lasso,
		VeryLargeRectangle = Lasso,

		FullPage = 1,
		All = FullPage,
		Page = FullPage,
		WholeImage = FullPage,

		TopHalf = 2,
		Upper = TopHalf,
		Top = TopHalf,
		PageHalfTop = TopHalf,

		BottomHalf = 3,
		Lower = BottomHalf,
		Bottom = BottomHalf,
		PageHalfBottom = BottomHalf,

		Automatic = 4,
		ZonalOcr = Automatic,
	}
}
