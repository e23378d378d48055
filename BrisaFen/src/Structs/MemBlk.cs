/*
 * Memory block descriptor that pairs a uint length with an unmanaged buffer pointer.
 */
using System;

namespace BrisaFen.Structs
{
	public struct MemBlk
	{
		public uint Len;

		public IntPtr Buf;
	}
}
