/*
 * Holds an issuer's or subject's alternative names as strings; the ExpandableObjectConverter lets
 * a property grid expand an AltName value into these fields.
 */
using System.ComponentModel;

namespace BrisaFen.Structs
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public struct AltName
	{
		public string EmailAddress { get; set; }
		public string DNS { get; set; }
		public string URI { get; set; }
		public string IP { get; set; }
		public string OrganizationName {get; set;}
		public string RegisteredAddress {get; set;}
		public string Surname {get; set;}
		public string BusinessCategory {get; set;}
		public string TelephoneNumber {get; set;}
		public string Description { get; set; }
		public string AccountNumber { get; set; }
		public string BankId { get; set; }
		public string PhysicalDelivery { get; set; }
		public string ExchangeAddress { get; set; }
		public string NotesAddress { get; set; }

	}
}
