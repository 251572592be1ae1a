/*
 * Flat local form of a customer that matches the Customers table column for column, with the
 * postal address spread over prefixed properties. Id is the SQLite row id. It stays 0 until Insert
 * sets it, and Save inserts any customer whose Id has no row.
 */
namespace Jaltavio.Norvabex.RegisteredLettersSDK.Models
{
	public class Customer
	{
		public Customer()
		{
		}

		public long Id { get; set; }

		public string Name { get; set; }

		public string VatNumber { get; set; }

		public string Note { get; set; }

		public string FixedPhoneNumber { get; set; }

		public string MobilePhoneNumber { get; set; }

		public string FaxNumber { get; set; }

		public string EMailAddress { get; set; }

		public string PostalAddressUnformatted { get; set; }

		public string PostalAddressBuilding { get; set; }

		public string PostalAddressStreet { get; set; }

		public string PostalAddressPostalCode { get; set; }

		public string PostalAddressCity { get; set; }

		public string PostalAddressState { get; set; }

		public string PostalAddressCountry { get; set; }


		public string Reference { get; set; }

		public string BarcodeFrom { get; set; }

		public string BarcodeTo { get; set; }
	}
}
