using System;
using Kofax.Eclipse.Base;

namespace MisaRoLib
{
	/// <summary>
	/// The connector's read-only view of a batch (as the host's batch, plus the batches the rules
	/// build from it).
	/// </summary>
	public interface ICbBatch
	{
		string Name { get; }
		DateTime CreationDateTime { get; }
		int IndexFieldCount { get; }
		IIndexField GetIndexField(int position);
		int DocumentCount { get; }
		int FirstDocumentNumber { get; }
		int LastDocumentNumber { get; }
		ICbDocument GetDocument(int docNumber);
		int BitonalImagesCount { get; }
		int ColorImagesCount { get; }
		int GrayscaleImagesCount { get; }
		int ManuallyDeletedPagesCount { get; }
		int TotalImagesCount { get; }
		int TotalPagesCount { get; }
		int VRSDeletedPagesCount { get; }
	}

	/// <summary>
	/// The connector's read-only view of a document: index values (several values of one field
	/// joined with "\n") and pages numbered from 1 (null outside 1..PageCount).
	/// </summary>
	public interface ICbDocument
	{
		int Number { get; }
		bool Valid { get; }
		DateTime CreationDateTime { get; }
		int IndexDataCount { get; }
		Guid GetIndexDataId(int position);
		string GetIndexDataLabel(int position);
		string GetIndexDataValue(int position);
		int PageCount { get; }
		IPage GetPage(int pageNumber);
	}

	/// <summary>
	/// One index field while rules run: its label and its values (the value split at "\n"; an
	/// empty value has no values). A class, so that rules can change an element of the array.
	/// </summary>
	public class IndexInfo
	{
		public IndexInfo(string label, string value)
		{
			Label = label;
			Values = string.IsNullOrEmpty(value) ? new string[0] : value.Split('\n');
		}

		public string Label { get; private set; }

		public string[] Values { get; set; }

		public string AllValues(string separator)
		{
			return string.Join(separator, Values);
		}
	}
}
