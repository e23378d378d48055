/*
 * Per-signature record holding uint status and time values alongside an unmanaged certificate
 * pointer.
 */
using System;

namespace BrisaFen.Structs
{
	public struct SignStatus
	{
		public uint Status;

		public uint Time;

		public IntPtr Certificate;
	}
}
