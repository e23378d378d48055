/*
 * Extension record holding an OID string, three uint fields and an unmanaged pointer in Data, with
 * default sequential layout.
 */
using System;

namespace BrisaFen.Structs
{
	public struct CertExtensionStruct
	{
		public string OID;
		public uint CertType;
		public uint Critical;
		public uint Len;

		public IntPtr Data;
	}
}
