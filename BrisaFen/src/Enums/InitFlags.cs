/*
 * Single-bit uint flags whose OR is held in LocalParam.Flag. VERIFYCONTEXT uses the top bit,
 * 0x80000000, which an int-based enum would not accept as a literal.
 */
using System;

namespace BrisaFen.Enums
{
	[Flags]
	public enum InitFlags : uint
	{
		NOCRLUPDATE = 0x00000001,
		CHECKEXPIRED = 0x00000002,
		NOLDAP = 0x00000004,
		NOKEYUNLOAD = 0x00000008,
		CHECKEXPIRED_REQ = 0x00000010,
		NOSAVECACHE = 0x00000020,
		REGISTRY = 0x00000040,
		FORCE_CACHE_CERTS = 0x00000080,
		ALLOW_RA_IN_CHAIN = 0x00000100,
		LDAP_CHAIN_SEARCH = 0x00000200,
		VERIFYCONTEXT = 0x80000000
	}
}
