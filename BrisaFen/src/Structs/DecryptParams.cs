/*
 * Flag is a raw uint rather than an enum, and CertId is an untyped unmanaged pointer.
 */
using System;
using BrisaFen.Enums;

namespace BrisaFen.Structs
{
	public struct DecryptParams
	{
		public uint Flag;

		public IntPtr CertId;

		public CertInfo Info;
	}
}
