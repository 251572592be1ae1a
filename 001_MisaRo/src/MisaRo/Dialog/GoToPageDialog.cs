namespace MisaRo.Dialog
{
	/// <summary>
	/// Asks for the number of the page to show; the caller reads the 1-based PageNumber
	/// after OK.
	/// </summary>
	internal class GoToPageDialog : GoToDocumentDialog
	{
		internal int PageNumber { get { return DocumentNumber; } }

		internal GoToPageDialog(int pageCount) : base("Page", pageCount)
		{
		}
	}
}
