using System.Collections.Generic;

namespace GALRANIA
{
	/// <summary>
	/// What a product assembly tells its installer: named lists of values (identity, files to
	/// install or remove).
	/// </summary>
	public interface ICbProductInfo
	{
		IDictionary<string, string[]> ProductInfos(IDictionary<string, string[]> parameters);
	}
}
