/*
 * A uint count in Num paired with an unmanaged Certificates pointer, both plain value fields.
 */
using System;

namespace BrisaFen.Structs
{
	public struct FindResult
	{
		public uint Num;

		public IntPtr Certificates;
	}
}
