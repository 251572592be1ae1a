using Jaltavio.Norvabex.ClientSDK.Resources;

namespace Jaltavio.Norvabex.ClientSDK
{
	/// <summary>
	/// Entry points of the product activation and of the letters' files, in the fluent style of
	/// ResourceRegisteredLetters: Resource.Products.UsingJSON.Activate(...),
	/// Resource.Files.UsingOctetStream.AuthenticateWith(token).
	/// </summary>
	public static class Resource
	{
		public static class Products
		{
			public static Resources.Products UsingJSON
			{
				get { return new Resources.Products("application/json; charset=utf-8"); }
			}
		}

		public static class Files
		{
			public static FilesAuthentication UsingOctetStream
			{
				get { return new FilesAuthentication("application/octet-stream"); }
			}
		}
	}
}
