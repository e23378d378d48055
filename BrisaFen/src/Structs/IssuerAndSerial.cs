/*
 * Two managed strings that name a certificate issuer and a serial number.
 */
namespace BrisaFen.Structs
{
	public struct IssuerAndSerial
	{
		public string Issuer;

		public string SerialNumber;
	}
}
