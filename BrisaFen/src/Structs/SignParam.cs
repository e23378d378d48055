/*
 * Signing parameters: a raw uint flag word plus an unmanaged pointer in CertId.
 */
using System;
using BrisaFen.Enums;

namespace BrisaFen.Structs
{
	public struct SignParam
	{
		public uint Flag;

		public IntPtr CertId;
	}
}
