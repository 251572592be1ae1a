namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	///   PDF requires a index of all objects with a file positions in order to be
	///   able to navigate to the embedded objects.
	/// </summary>
	internal class XRef
	{
		internal readonly int Offset;
		/// <summary>
		/// First object number covered by this section; Count objects follow consecutively.
		/// </summary>
		internal readonly int First;
		internal readonly int Count;
		internal XRef(
			int offset,
			int first,
			int count)
		{
			Offset = offset;
			First = first;
			Count = count;
		}
	}
}
