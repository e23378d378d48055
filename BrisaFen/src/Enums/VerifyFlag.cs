/*
 * Single-bit uint flags held in VerifyParams.Flag, starting at 0x04; for example KEYUSAGE | POLICY
 * gives 0x18.
 */
using System;

namespace BrisaFen.Enums
{
	[Flags]
	public enum VerifyFlag : uint
	{
		DELSIGN = 0x04,
		KEYUSAGE = 0x08,
		POLICY = 0x10,
		EXTKEYUSAGE = 0x20,
		EXTENSIONS = 0x40,
		MINSIGNS = 0x80,
		RESULTUI = 0x100,
		NOCRLCHECK = 0x200,
		NOTIMECHECK = 0x400,
		NOCACHECERT = 0x800,
		NOATTACHEDCERT = 0x1000,
		USEREVTIME = 0x2000,
		NOADDCER_FRM_PKCS7 = 0x4000
	}
}
