namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	///   Represent an object like used in a Pdf stream. ob or obj
	///   Stores also StreamLength and StreamFilter
	///   Metadata not supported.
	/// </summary>
	internal class PdfObject
	{
		internal byte[] Bytes;
		internal long StreamOffset;
		/// <summary>
		/// Only set by the two-argument constructor; the byte constructor leaves it at zero.
		/// </summary>
		internal int Value;
		// XrefPtr
		internal int GenerationNumber = -1; // GenNr

		internal PdfObject()
		{
			// Empty rather than null, so readers of Bytes need no null check.
			Bytes = new byte[0];
		}

		internal PdfObject(
			int generationNumber,
			byte[] bytes,
			long streamOffset)
		{
			GenerationNumber = generationNumber;
			Bytes = bytes;
			StreamOffset = streamOffset;
		}

		internal PdfObject(
			int generationNumber,
			int value)
		{
			GenerationNumber = generationNumber;
			Value = value;
		}
	}
}
