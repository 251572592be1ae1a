/*
 * Converts registered letters both ways between the local model and the client SDK's type. The two
 * Map overloads are not exact inverses. The file path goes out only as a bare file name and is
 * never read back, and IsDeleted and UpdatedOn are not carried across.
 */
using Jaltavio.Norvabex.ClientSDK.RegisteredLetters;
using System.IO;

namespace Jaltavio.Norvabex.RegisteredLettersSDK.Mappers
{
	public class RegisteredLetterMapper
	{
		public ClientSDK.RegisteredLetters.RegisteredLetter Map(Models.RegisteredLetter local)
		{
			if (local == null)
			{
				return null;
			}

			var external = new ClientSDK.RegisteredLetters.RegisteredLetter();
			external.Id = local.Id.ToString();
			external.Number = local.Number;
			external.DateTime = local.DateTime;
			external.Sender = local.Sender;
			external.Receiver = local.Receiver;

			// A receiver address is sent only when at least one of street, postal code, city or
			// country is non-empty; otherwise ReceiverPostalAddress is left unset.
			if (!string.IsNullOrEmpty(local.ReceiverStreet) || !string.IsNullOrEmpty(local.ReceiverPostalCode)
			    || !string.IsNullOrEmpty(local.ReceiverCity) || !string.IsNullOrEmpty(local.ReceiverCountry))
			{
				external.ReceiverPostalAddress = new PostalAddress
				{
					Street = local.ReceiverStreet,
					PostalCode = local.ReceiverPostalCode,
					City = local.ReceiverCity,
					Country = local.ReceiverCountry
				};
			}

			external.Status = local.Status;
			external.DeliveryCompany = local.DeliveryCompany;
			external.ReceiveNotification = local.ReceiveNotification;
			external.Insurance = local.Insurance;

			if (!string.IsNullOrEmpty(local.FilePath))
			{
				// Only the last path segment is sent; for example, a FilePath of
				// "C:\Letters\a.pdf" gives "a.pdf".
				external.FileName = Path.GetFileName(local.FilePath);
			}

			return external;
		}

		public Models.RegisteredLetter Map(ClientSDK.RegisteredLetters.RegisteredLetter external)
		{
			if (external == null)
			{
				return null;
			}

			var local = new Models.RegisteredLetter();

			int id = 0;
			// Parsed as int, so a null or non-numeric id leaves local.Id at 0.
			if (int.TryParse(external.Id, out id))
			{
				local.Id = id;
			}

			local.Number = external.Number;
			// A missing external DateTime leaves local.DateTime at its default, DateTime.MinValue.
			if (external.DateTime.HasValue)
			{
				local.DateTime = external.DateTime.Value;
			}
			local.Sender = external.Sender;
			local.Receiver = external.Receiver;
			local.Status = external.Status;
			local.DeliveryCompany = external.DeliveryCompany;
			local.ReceiveNotification = external.ReceiveNotification;
			local.Insurance = external.Insurance;

			if (external.ReceiverPostalAddress != null)
			{
				var address = external.ReceiverPostalAddress;
				local.ReceiverStreet = address.Street;
				local.ReceiverPostalCode = address.PostalCode;
				local.ReceiverCity = address.City;
				local.ReceiverCountry = address.Country;
			}

			return local;
		}
	}
}
