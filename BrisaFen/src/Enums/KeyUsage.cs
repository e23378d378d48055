/*
 * Single-bit uint flags that are combined by OR into VerifyParams.KeyUsage; for example
 * DIGITAL_SIGNATURE | KEY_ENCIPHERMENT gives 0x05.
 */
using System;

namespace BrisaFen.Enums
{
	[Flags]
	public enum KeyUsage : uint
	{
		DIGITAL_SIGNATURE = 0x00000001,
		NON_REPUDATION = 0x00000002,
		KEY_ENCIPHERMENT = 0x00000004,
		DATA_ENCIPHERMENT = 0x00000008,
		KEY_AGREEMENT = 0x00000010,
		KEY_CERT_SIGN = 0x00000020,
		CRL_SIGN = 0x00000040,
		ENCIPHER_ONLY = 0x00000080,
		DECIPHER_ONLY = 0x00000100
	}
}
