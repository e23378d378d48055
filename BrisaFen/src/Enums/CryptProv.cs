/*
 * A plain enum, not flags: the first four members take 0 to 3 in order, and CRYPT_PADDING has its
 * own explicit value.
 */
namespace BrisaFen.Enums
{
	public enum CryptProv
	{
		CRYPT_CRSRV,
		CRYPT_LOCAL,
		CRYPT_SOCKSRV,
		CRYPT_LAST,
		CRYPT_PADDING = 388888888
	}
}
