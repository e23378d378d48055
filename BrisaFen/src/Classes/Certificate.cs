/*
 * Builds an editable class view of a certificate record and writes edits back to it. The
 * constructor copies struct fields to properties of the same name and type by reflection. It then
 * expands the pointer-and-count pairs for policies, extended key usages and extensions into lists
 * by reading consecutive structs from unmanaged memory. UpdateCertStruct copies the properties
 * back onto a boxed copy of the stored struct and packs the policy and extended key usage lists
 * into newly allocated unmanaged blocks, so the struct it stores points at memory the caller must
 * free.
 */
using System;
using BrisaFen.Structs;
using BrisaFen.Enums;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;
using System.ComponentModel;

namespace BrisaFen.Classes
{
    public class Certificate
    {
        public CertInfo Fields { get; set; }

        public string Issuer { get; set; }

        public string SerialNumber { get; set; }

        public string Subject { get; set; }

        public string Algorithm { get; set; }

        public uint NotBefore { get; set; }

        public uint NotAfter { get; set; }

        public string IssuerUID { get; set; }

        public string SubjectUID { get; set; }

        public KeyUsage KeyUsage { get; set; }

        public uint NotBeforePrivate { get; set; }

        public uint NotAfterPrivate { get; set; }

        /// <summary>
        /// Content visibility makes designer serialization write out the members of IssuerAltName
        /// rather than treat it as one value; SubjectAltName does not carry this attribute.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AltName IssuerAltName { get; set; }

        public AltName SubjectAltName { get; set; }

        public string KeyId { get; set; }

        public List<Policy> Policies { get; set; }

        public List<ExtKeyUsage> ExtKeyUsage { get; set; }

        public List<CertExtension> Extensions { get; set; }

        public MemBlk CertEncoded { get; set; }

        public MemBlk CertHash { get; set; }

        /// <summary>
        /// Reads count structs laid out back to back from p, advancing by Marshal.SizeOf(T); with a
        /// 16-byte T and count 3 it reads at p, p+16 and p+32. A zero pointer, or a count of zero
        /// or less, gives an empty list.
        /// </summary>
        List<T> loadStructList<T>(IntPtr p, int count)
        {
            List<T> l = new List<T>();

            if (p == IntPtr.Zero)
                return l;
            for (int i = 0; i < count; i++)
            {
                l.Add((T)Marshal.PtrToStructure(p, typeof(T)));
                p += Marshal.SizeOf(typeof(T));
            }
            return l;
        }
        /// <summary>
        /// Walks memory the same way as the single-type overload, but maps each struct into a new C
        /// by copying fields to properties whose names match (case ignored) and whose types are
        /// identical; C properties with no match keep their defaults.
        /// </summary>
        List<C> loadStructList<T, C>(IntPtr p, int count) where C : new()
        {
            List<C> l = new List<C>();

            if (p == IntPtr.Zero)
                return l;
            for (int i = 0; i < count; i++)
            {
                T cs = (T)Marshal.PtrToStructure(p, typeof(T));
                C nc = new C();
                FieldInfo[] fields = typeof(T).GetFields();
                PropertyInfo[] props = typeof(C).GetProperties();
                foreach (PropertyInfo pi in props)
                {
                    FieldInfo f = fields.FirstOrDefault((z) => string.Compare(z.Name, pi.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (f == null) continue;
                    if (f.FieldType == pi.PropertyType)
                        pi.SetValue(nc, f.GetValue(cs), null);
                }
                l.Add(nc);
                p += Marshal.SizeOf(typeof(T));
            }
            return l;
        }

        public CertificateStruct CertificateStruct { get; private set; }

        public Certificate(CertificateStruct cs)
        {
            CertificateStruct = cs;
            FieldInfo[] fields = typeof(CertificateStruct).GetFields();
            PropertyInfo[] props = GetType().GetProperties();
            foreach (PropertyInfo pi in props)
            {
                FieldInfo f = fields.FirstOrDefault((z) => string.Compare(z.Name, pi.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (f == null) continue;
                if (f.FieldType == pi.PropertyType)
                    pi.SetValue(this, f.GetValue(cs), null);
            }
            // The pointer fields differ in type from these list properties, so the reflective loop
            // above skipped them; each count is cast from uint to int before the walk.
            Policies = loadStructList<PolicyStruct, Policy>(cs.Policies, (int)cs.PolicyNum);
            ExtKeyUsage = loadStructList<ExtKeyUsageStruct, ExtKeyUsage>(cs.ExtKeyUsage, (int)cs.ExtKeyUsageNum);
            // Extensions are read as raw structs first because the CertExtension constructor also
            // copies each payload's bytes, which the generic field-to-property mapping cannot do.
            List<CertExtensionStruct> l = loadStructList<CertExtensionStruct>(cs.Extensions, (int)cs.ExtensionNum);
            Extensions = new List<CertExtension>();
            l.ForEach((z) => { Extensions.Add(new CertExtension(z)); });
        }

        /// <summary>
        /// Allocates one HGlobal block of SizeOf(T) × Count bytes and writes each list item into it
        /// as a T, mapping properties to fields by name (case ignored) and identical type; the
        /// returned pointer belongs to the caller and is released with FreeHGlobal.
        /// </summary>
        IntPtr updateStructList<T, C>(List<C> l) where T : new()
        {
            IntPtr sp = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)) * l.Count);
            IntPtr p = sp;
            PropertyInfo[] props = typeof(C).GetProperties();
            for (int i = 0; i < l.Count; i++)
            {
                // T is boxed as object so that FieldInfo.SetValue changes this instance; setting
                // fields on an unboxed struct variable would change only a temporary copy.
                object cs = new T();
                FieldInfo[] fields = typeof(T).GetFields();
                for (int j = 0; j < fields.Length; j++)
                {
                    FieldInfo f = fields[j];
                    PropertyInfo pi = props.FirstOrDefault((z) => string.Compare(z.Name, f.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (pi == null) continue;
                    if (pi.PropertyType == f.FieldType)
                        f.SetValue(cs, pi.GetValue(l[i], null));
                }
                // fDeleteOld is false because the block is newly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(cs, p, false);
                p += Marshal.SizeOf(typeof(T));
            }
            return sp;
        }

        public void UpdateCertStruct()
        {
            PropertyInfo[] props = GetType().GetProperties();
            // Boxing gives FieldInfo.SetValue one shared copy to write into; afterwards it is
            // unboxed into cs and stored back, because the CertificateStruct getter returns a
            // copy.
            object boxed = CertificateStruct;
            FieldInfo[] fields = typeof(CertificateStruct).GetFields();
            foreach (FieldInfo f in fields)
            {
                PropertyInfo pi = props.FirstOrDefault((z) => string.Compare(z.Name, f.Name, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (pi == null) continue;
                if (pi.PropertyType == f.FieldType)
                    f.SetValue(boxed, pi.GetValue(this, null));
            }
            CertificateStruct cs = (CertificateStruct)boxed;
            // The list properties have different types from their pointer fields, so the loop
            // above skipped them; each list is packed into new memory and its count is set from
            // the list. Extensions and ExtensionNum keep the values already in the struct.
            cs.ExtKeyUsage = updateStructList<ExtKeyUsageStruct, ExtKeyUsage>(ExtKeyUsage);
            cs.ExtKeyUsageNum = (uint)ExtKeyUsage.Count;
            cs.Policies = updateStructList<PolicyStruct, Policy>(Policies);
            cs.PolicyNum = (uint)Policies.Count;
            CertificateStruct = cs;
        }

        /// <summary>
        /// Subject serves as the display text, for example in lists, and is null if the struct
        /// carried none.
        /// </summary>
        public override string ToString()
        {
            return Subject;
        }
    }
    /// <summary>
    /// Target of the loadStructList and updateStructList mapping: property names must match
    /// ExtKeyUsageStruct field names (case ignored) with identical types, or the values are not
    /// carried across.
    /// </summary>
    public class ExtKeyUsage 
    {
        public string OID { get; set; }

    }
    /// <summary>
    /// Mapped to and from PolicyStruct under the same rule; because case is ignored, a field
    /// spelled OID would match the Oid property.
    /// </summary>
    public class Policy
    {
        public string Oid { get; set; }
        public string OrgName { get; set; }
        public uint NotNum { get; set; }
        public string Text { get; set; }
    }
}
