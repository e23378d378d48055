/*
 * Single-bit uint flags that are combined by OR into FindParams.Flag; for example My | NOCACHE
 * gives 0x41.
 */
using System;

namespace BrisaFen.Enums
{
	[Flags]
	public enum FindFlag : uint
	{
		My = 0x01,
		All = 0x02,
		REMOTE = 0x04,
		SELECTUI = 0x08,
		NOTIMECHECK = 0x10,
		NOVERIFY = 0x20,
		NOCACHE = 0x40,
		ADD_LDAP2LOCAL = 0x80,
		NOKEYTIMECHECK = 0x100,
		PARTIAL_SUBJECT = 0x200,
		IGNORE_CACHED = 0x400,
		IGNORE_LOCAL = 0x800
	}
}
