using System;
using Jaltavio.Norvabex.ClientSDK.Organizations.Utilities;
using Jaltavio.Norvabex.RegisteredLettersSDK.Properties;
using RV.Web;

namespace Jaltavio.Norvabex.ClientSDK.Resources
{
	/// <summary>
	/// The subscription an activation key opens, and the token its requests carry.
	/// </summary>
	public class Activation
	{
		public Guid SubscriptionId { get; set; }

		public string Token { get; set; }
	}

	/// <summary>
	/// The product resource: GET {productId}/activations/{key} answers the activation of a key.
	/// </summary>
	public class Products
	{
		private readonly HttpRequestFactory requests;

		internal Products(string contentType)
		{
			requests = new HttpRequestFactory(Settings.Default.ProductsUri, contentType, new DataDeserializer(), new DataSerializer());
		}

		public Activation Activate(string productId, Guid activationKey)
		{
			return requests.Create(Uri.EscapeDataString(productId) + "/activations/" + activationKey).Get<Activation>();
		}
	}
}
