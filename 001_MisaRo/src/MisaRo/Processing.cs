namespace MisaRo
{
	/// <summary>
	/// What is done to the whole batch before the rules run; MetaToolSettings.Processing stores one
	/// of these values (the index of the choice in the setup dialog).
	/// </summary>
	internal static class Processing
	{
		internal const int FullBatch = 0;
		internal const int DeleteFirstImage = 1;
		internal const int SeparateBatch = 2;
	}
}
