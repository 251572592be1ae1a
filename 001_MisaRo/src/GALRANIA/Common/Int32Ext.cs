namespace GALRANIA.Common
{
	internal static class Int32Ext
	{
		/// <summary>
		/// Whether the value lies between minimum and maximum, both included.
		/// </summary>
		internal static bool In(this int value, int minimum, int maximum)
		{
			return Utilities.In(value, minimum, maximum);
		}
	}
}
