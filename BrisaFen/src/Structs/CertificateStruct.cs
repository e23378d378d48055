/*
 * Mirrors a certificate record as a plain struct of scalars, strings and pointer-and-count pairs,
 * which Certificate copies to and from by field name. GetCertId builds a lookup identifier from
 * whichever identifying fields the Fields flags mark as present.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using BrisaFen.Enums;

namespace BrisaFen.Structs
{
    public struct CertificateStruct
    {
        public CertInfo Fields;
        public string Issuer;
        public string SerialNumber;
        public string Subject;
        public string Algorithm;
        public uint NotBefore;
        public uint NotAfter;
        public string IssuerUID;
        public string SubjectUID;
        public KeyUsage KeyUsage;
        public uint NotBeforePrivate;
        public uint NotAfterPrivate;
        public AltName IssuerAltName;
        public AltName SubjectAltName;
        public string KeyId;
        public uint PolicyNum;
        public IntPtr Policies;
        public uint ExtKeyUsageNum;
        public IntPtr ExtKeyUsage;
        public uint ExtensionNum;
        public IntPtr Extensions;
        public MemBlk CertEncoded;
        public MemBlk CertHash;
        /// <summary>
        /// Encoding.Default is UTF-8 on .NET Core and the ANSI code page on .NET Framework, so the
        /// bytes written depend on the runtime.
        /// </summary>
        static IntPtr stringToIntPtr(string s)
        {
            // Size is the encoded byte count plus a terminator, e.g. "AB" takes 3 bytes; the caller
            // owns the block and must free it with FreeHGlobal.
            byte[] bytes = Encoding.Default.GetBytes(s);
            IntPtr intPtr = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, intPtr, bytes.Length);
            IntPtr endpoint = intPtr + bytes.Length;
            Marshal.WriteByte(endpoint, 0);
            return intPtr;
        }
        /// <summary>
        /// Uses the first identifier present, in the order hash, key id, then issuer with serial;
        /// e.g. Fields holding KeyId, Issuer and Serial but not CertHash gives ID_KEYID. HashBuf
        /// shares this struct's buffer pointer, KeyId needs FreeBSTR, and the issuer and serial
        /// pointers need FreeHGlobal.
        /// </summary>
        public CertId GetCertId()
        {
            CertId certId = new CertId();
            if ((CertInfo.CertHash & Fields) == CertInfo.CertHash)
            {
                certId.ChoiceType = IdChoice.ID_CERTHASH;
                certId.HashLen = CertHash.Len;
                certId.HashBuf = CertHash.Buf;
            }
            else if ((CertInfo.KeyId & Fields) == CertInfo.KeyId)
            {
                certId.ChoiceType = IdChoice.ID_KEYID;
                certId.KeyId = Marshal.StringToBSTR(KeyId);
            }
            else if ((CertInfo.Issuer & Fields) == CertInfo.Issuer && (CertInfo.Serial & Fields) == CertInfo.Serial)
            {
                certId.ChoiceType = IdChoice.ID_ISSUER_AND_SERIAL;
                certId.Issuer = stringToIntPtr(Issuer);
                certId.SerialNumber = stringToIntPtr(SerialNumber);
            }
            else
                throw new Exception("Cert without key");
            return certId;
        }
    }
}
