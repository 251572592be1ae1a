/*
 * Turns an Organization from the client SDK into a local Customer. Only the main PostalAddress and
 * the Fields named Reference, BarcodeFrom and BarcodeTo are copied; links, categories, the
 * delivery and invoice addresses and all other fields are left out.
 */
using Jaltavio.Norvabex.ClientSDK.Organizations;
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;
using System.Linq;

namespace Jaltavio.Norvabex.RegisteredLettersSDK.Mappers
{
	public class CustomerMapper
	{
		/// <summary>
		/// Returns the Value of the first field whose Name matches exactly, case included, or null
		/// when none does.
		/// </summary>
		private string MapField(System.Collections.Generic.List<ClientSDK.Organizations.Field> fields, string fieldName)
		{
			var field = fields.FirstOrDefault(f => { return f.Name == fieldName; });
			if (field == null)
			{
				return null;
			}
			return field.Value;
		}

		public Customer Map(Organization external)
		{
			if (external == null)
			{
				return null;
			}
			var customer = new Customer();
			int id = 0;
			// A numeric Id such as "42" becomes 42. A null, empty or non-numeric id such as "abc"
			// leaves Id at 0, which Save treats as a new customer and inserts.
			if (int.TryParse(external.Id, out id))
			{
				customer.Id = id;
			}
			customer.Name = external.Name;
			customer.VatNumber = external.VatNumber;
			customer.Note = external.Note;
			customer.FixedPhoneNumber = external.FixedPhoneNumber;
			customer.MobilePhoneNumber = external.MobilePhoneNumber;
			customer.FaxNumber = external.FaxNumber;
			customer.EMailAddress = external.EMailAddress;
			if (external.PostalAddress != null)
			{
				var postalAddress = external.PostalAddress;
				customer.PostalAddressUnformatted = postalAddress.Unformatted;
				customer.PostalAddressBuilding = postalAddress.Building;
				customer.PostalAddressStreet = postalAddress.Street;
				customer.PostalAddressPostalCode = postalAddress.PostalCode;
				customer.PostalAddressCity = postalAddress.City;
				customer.PostalAddressState = postalAddress.State;
				customer.PostalAddressCountry = postalAddress.Country;
			}

			var fields = external.Fields;
			if (fields != null && fields.Any())
			{
				customer.Reference = MapField(fields, "Reference");
				customer.BarcodeFrom = MapField(fields, "BarcodeFrom");
				customer.BarcodeTo = MapField(fields, "BarcodeTo");
			}

			return customer;
		}
	}
}
