/*
 * Verification input in which each array pointer (Policies, ExtKeyUsage, Extensions) follows its
 * own uint count field; nSignToDelete is the only signed integer.
 */
using System;
using BrisaFen.Enums;

	namespace BrisaFen.Structs
{
	public struct VerifyParams
	{
		public VerifyFlag Flag;

		public IntPtr MyCert;

		public KeyUsage KeyUsage;

		public uint PolicyNum;

		public IntPtr Policies;

		public uint ExtKeyUsageNum;

		public IntPtr ExtKeyUsage;

		public uint ExtensionNum;

		public IntPtr Extensions;

		public int nSignToDelete;

		public uint MinSigns;

		public CertInfo Info;
	}
}
