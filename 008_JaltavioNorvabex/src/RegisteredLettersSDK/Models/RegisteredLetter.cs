/*
 * Local registered letter record. The receiver address is flattened into separate properties and
 * the document is kept as a FilePath. IsDeleted and UpdatedOn can only be set from inside this
 * assembly, and IsDeleted starts false; RegisteredLetterMapper sets neither of them.
 */
using System;

namespace Jaltavio.Norvabex.RegisteredLettersSDK.Models
{
	public class RegisteredLetter
	{
		public RegisteredLetter()
		{
			IsDeleted = false;
		}

		public long Id { get; set; }

		public string Number { get; set; }

		public DateTime DateTime { get; set; }

		public string Sender { get; set; }

		public string Receiver { get; set; }

		public string ReceiverStreet { get; set; }

		public string ReceiverPostalCode { get; set; }

		public string ReceiverCity { get; set; }

		public string ReceiverCountry { get; set; }

		public string Status { get; set; }

		public string FilePath { get; set; }

		public string DeliveryCompany { get; set; }

		public bool ReceiveNotification { get; set; }

		public string Insurance { get; set; }

		public bool IsDeleted { get; internal set; }

		public DateTime UpdatedOn { get; internal set; } 
	}
}
