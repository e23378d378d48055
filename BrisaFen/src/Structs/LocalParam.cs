/*
 * Settings struct whose three strings are marshalled as ANSI null-terminated char pointers. Size
 * is pointer-sized, and Flag takes a combination of InitFlags bits.
 */
using System;
using System.Runtime.InteropServices;
using BrisaFen.Enums;

namespace BrisaFen.Structs
{
	public struct LocalParam
	{
		public IntPtr Size;

		public InitFlags Flag;

		[MarshalAs(UnmanagedType.LPStr)] public string Pse;

		[MarshalAs(UnmanagedType.LPStr)] public string LocalStore;

		[MarshalAs(UnmanagedType.LPStr)] public string Ldap;
	}
}
