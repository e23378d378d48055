/*
 * Wraps one certificate extension record in a class. The constructor copies each struct field into
 * the property of the same name (case ignored) when the types are identical, then copies the
 * extension payload from unmanaged memory into a managed array, keeping the source struct in
 * CertExtensionStruct.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using BrisaFen.Structs;

namespace BrisaFen.Classes
{
    public class CertExtension
    {
        public string OID { get; set; }
        public uint CertType { get; set; }
        public uint Critical { get; set; }
        public byte[] Data { get; set; }
        public CertExtensionStruct CertExtensionStruct { get; }
        public CertExtension(CertExtensionStruct cs)
        {
            CertExtensionStruct = cs;
            FieldInfo[] fields = typeof(CertExtensionStruct).GetFields();
            PropertyInfo[] props = GetType().GetProperties();
            foreach (PropertyInfo pi in props)
            {
                FieldInfo f = fields.FirstOrDefault((z) => string.Compare(z.Name, pi.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (f == null) continue;
                if (f.FieldType == pi.PropertyType)
                    pi.SetValue(this, f.GetValue(cs), null);
            }
            // cs.Data is a pointer, so the reflective copy skips it; exactly Len bytes are copied,
            // e.g. Len 5 gives a 5-byte array and Len 0 an empty one.
            Data = new byte[cs.Len];
            Marshal.Copy(cs.Data, Data, 0, (int)cs.Len);
        }
    }
    
}
