using System;
using System.Runtime.InteropServices;
using BrisaFen.Enums;

namespace BrisaFen.Structs
{
	/// <summary>
	/// Offsets 4 and 8 assume 4-byte pointers; in a 64-bit process an IntPtr is 8 bytes, so the
	/// fields at 4 and 8 would overlap.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct CertId
	{
		[FieldOffset(0)] public IdChoice ChoiceType;

		[FieldOffset(4)] public IntPtr Issuer;
		[FieldOffset(8)] public IntPtr SerialNumber;

		//Для объединения в юнион должны совпадать со смещением Issuer и SerNumber
		[FieldOffset(4)] public IntPtr KeyId;
		/// <summary>
		/// HashLen overlays the low bytes of Issuer, KeyId and Alias.
		/// </summary>
		[FieldOffset(4)] public uint HashLen;
		[FieldOffset(8)] public IntPtr HashBuf;
		[FieldOffset(4)] public IntPtr Alias;
	}
}
