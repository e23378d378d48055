/*
 * Flag is a raw uint, ReceiverNum sits beside the unmanaged Receivers pointer, and CertId is also
 * a pointer.
 */
using System;

namespace BrisaFen.Structs
{
	public struct EncryptParams
	{
		public uint Flag;

		public IntPtr CertId;

		public uint ReceiverNum;

		public IntPtr Receivers;
	}
}
