// Stand-in for the Kofax Express host API (namespace Kofax.Eclipse.Base): the interfaces and enums
// a release script (export connector) implements or receives, with the members its callers use.
using System;
using System.Collections.Generic;
using System.IO;

namespace Kofax.Eclipse.Base
{
	public enum ReleaseMode
	{
		ReleaseBatch,
		ReleasePage
	}

	public enum ReleaseResult
	{
		OK,
		Failed
	}

	/// <summary>
	/// The host's licence: serial number and level (Desktop, Workgroup, Workstation, LV, MV, HV, SHV).
	/// </summary>
	public interface IApplication
	{
		string SerialNumber { get; }
		string LicenseLevel { get; }
	}

	public interface IIndexField
	{
		string Default { get; }
		string Format { get; }
		Guid Id { get; }
		string Label { get; }
		int MinimumLength { get; }
		bool ReadOnly { get; }
		bool Required { get; }
		bool Sticky { get; }
	}

	/// <summary>
	/// One page image; OutputFileName is a TIFF file. Two pages with the same SheetNumber are the front
	/// and back of one sheet.
	/// </summary>
	public interface IPage
	{
		int Number { get; }
		int SheetNumber { get; }
		DateTime CreationDateTime { get; }
		string OutputFileName { get; }
	}

	public interface IPageEx : IPage
	{
		IDictionary<string, string> Properties { get; }
	}

	/// <summary>
	/// Index data by 0-based position, pages by 1-based number.
	/// </summary>
	public interface IDocument
	{
		int Number { get; }
		DateTime CreationDateTime { get; }
		int IndexDataCount { get; }
		Guid GetIndexDataId(int position);
		string GetIndexDataLabel(int position);
		string GetIndexDataValue(int position);
		int PageCount { get; }
		IPage GetPage(int pageNumber);
	}

	/// <summary>
	/// Documents by number, FirstDocumentNumber through LastDocumentNumber; index fields by 0-based position.
	/// </summary>
	public interface IBatch
	{
		string Name { get; }
		DateTime CreationDateTime { get; }
		int IndexFieldCount { get; }
		IIndexField GetIndexField(int position);
		int DocumentCount { get; }
		int FirstDocumentNumber { get; }
		int LastDocumentNumber { get; }
		IDocument GetDocument(int documentNumber);
	}

	public interface IBatchEx : IBatch
	{
		int BitonalImagesCount { get; }
		int ColorImagesCount { get; }
		int GrayscaleImagesCount { get; }
		int ManuallyDeletedPagesCount { get; }
		int TotalImagesCount { get; }
		int TotalPagesCount { get; }
		int VRSDeletedPagesCount { get; }
	}

	/// <summary>
	/// The job a connector is set up for. The host's job class also has the public properties Name
	/// (string) and Profile (JobProfile), which connectors read by reflection.
	/// </summary>
	public interface IJob
	{
		string JobPath { get; }
		IIndexField[] IndexFields { get; }
		IBatch GetBatch(string batchName);
	}

	/// <summary>
	/// An output format plug-in, loaded by the host from its Exporters folder.
	/// </summary>
	public interface IExporter
	{
		Guid Id { get; }
		string Name { get; }
		void DeserializeSettings(Stream input);
		void SerializeSettings(Stream output);
	}

	/// <summary>
	/// An exporter that also converts a single page to its output format.
	/// </summary>
	public interface IPageOutputConverter
	{
		void Convert(IPage page, string outputFileName);
	}

	/// <summary>
	/// A release script (export connector), version 1. A connector in ReleaseBatch mode gets
	/// Release(IDocument) for each document; one in ReleasePage mode gets StartDocument,
	/// Release(IPage) for each page and EndDocument.
	/// </summary>
	public interface IReleaseScript
	{
		Guid Id { get; }
		string Name { get; }
		string Description { get; }
		ReleaseMode WorkingMode { get; }
		bool IsSupported(ReleaseMode mode);
		void DeserializeSettings(Stream input);
		void SerializeSettings(Stream output);
		void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
		object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
		object StartBatch(IBatch batch);
		object StartDocument(IDocument document);
		void Release(IDocument document);
		void Release(IPage page);
		void EndDocument(IDocument document, object handle, ReleaseResult result);
		void EndBatch(IBatch batch, object handle, ReleaseResult result);
		void EndRelease(object handle, ReleaseResult result);
	}

	/// <summary>
	/// Version 2: setup and release get the job and the licence. The host calls DeserializeSettings
	/// first, then Setup and SerializeSettings, or CustomizeSettings, StartRelease, StartBatch, the
	/// releases, EndBatch and EndRelease.
	/// </summary>
	public interface IReleaseScript2 : IReleaseScript
	{
		void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData);
		void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData);
		object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData);
	}
}
