namespace MisaRo.Rules.Extract.Message.ShowProgress
{
	/// <summary>
	/// The progress message shown for each page of the batch: as for a document, with the page
	/// number and page count of the batch.
	/// </summary>
	internal class EvaluateDescriptionBatch : EvaluateDescriptionDocument
	{
		static EvaluateDescriptionBatch m_Instance;

		internal new static EvaluateDescriptionBatch Instance => m_Instance ?? ( m_Instance = new EvaluateDescriptionBatch() );

		internal override string Label() => "Progress of a batch";

		private EvaluateDescriptionBatch() : base( "Batch page number", "Batch page count" )
		{
		}
	}
}
