/*
 * Bit flags in which each value is a single distinct bit, so members can be OR-ed into one uint;
 * for example Serial | Issuer gives 0x3. The Info fields of DecryptParams, FindParams and
 * VerifyParams hold such combinations.
 */
using System;

namespace BrisaFen.Enums
{
	[Flags]
	public enum CertInfo : uint
	{
		Serial = 0x00000001,
		Issuer = 0x00000002,
		Subject = 0x00000004,
		IssuerUid = 0x00000008,
		SubjectUid = 0x00000010,
		NotBefore = 0x00000020,
		NotAfter = 0x00000040,
		/* ключевые атрибуты */
		KeyUsage = 0x00000080,
		IssuerAltName = 0x00000100,
		SubjectAltName = 0x00000200,
		ExtKeyUsage = 0x00000400,
		Policy = 0x00000800,
		Extensions = 0x00001000,
		NotBeforePrivate = 0x00002000,
		NotAfterPrivate = 0x00004000,
		/* Идентификаторы */
		KeyId = 0x00008000,
		CertEncoded = 0x00010000,
		CertHash = 0x00020000,
		Algorithm = 0x00040000
	}
}
