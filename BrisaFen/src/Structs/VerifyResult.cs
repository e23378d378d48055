/*
 * Result pair made of a uint SignNum and an unmanaged SignStatuses pointer.
 */
using System;

namespace BrisaFen.Structs
{
	public struct VerifyResult
	{
		public uint SignNum;

		public IntPtr SignStatuses;
	}
}
