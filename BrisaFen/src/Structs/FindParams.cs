/*
 * Search input made of FindFlag bits, an unmanaged pointer, an embedded CertificateStruct template
 * and CertInfo selection bits.
 */
using System;
using BrisaFen.Enums;
using BrisaFen.Structs;

namespace BrisaFen.Structs
{
	public struct FindParams
	{
		public FindFlag Flag;

		public IntPtr MyCert;

		public CertificateStruct CertTemplate;

		public CertInfo Info;
	}
}
