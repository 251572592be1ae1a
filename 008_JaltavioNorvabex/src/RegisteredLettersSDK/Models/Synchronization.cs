/*
 * Holds a subscription id, a token and a last update time; the constructor sets Id to 1.
 */
using System;

namespace Jaltavio.Norvabex.RegisteredLettersSDK.Models
{
	public class Synchronization
	{
		public Synchronization()
		{
			this.Id = 1;
		}

		public long Id { get; set; }

		public Guid SubscriptionId { get; set; }

		public string Token { get; set; }

		public DateTime UpdatedOn { get; set; }
	}
}
