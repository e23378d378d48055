/*
 * Loads a native certificate library and wraps its sign, encrypt, decrypt, verify and certificate
 * search calls. The constructor binds the library's exports to delegates. Start opens a native
 * context from a profile's local store files and caches every certificate found. The other
 * operations need that context: they check that Start ran, pass the shared context handle to the
 * native call, and turn any non-OK result into an ElroroException. Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using BrisaFen.Classes;
using BrisaFen.Enums;
using System.IO;
using BrisaFen.Structs;
using System.Security.AccessControl;

namespace BrisaFen
{
    /// <summary>
    /// Holds one native context handle, so create an instance, call Start once, use it, then
    /// dispose it.
    /// </summary>
    public class Elroro : IDisposable
    {
        /// <summary>
        /// Combines every certificate-info flag so that searches, decryption and verification ask
        /// the library for all certificate fields.
        /// </summary>
        public const CertInfo AllInfo =
            CertInfo.Serial | CertInfo.Issuer | CertInfo.Subject | CertInfo.IssuerUid |
                CertInfo.SubjectUid | CertInfo.NotBefore | CertInfo.NotAfter | CertInfo.KeyUsage | CertInfo.IssuerAltName |
                CertInfo.SubjectAltName | CertInfo.ExtKeyUsage | CertInfo.Policy | CertInfo.Extensions |
                CertInfo.NotBeforePrivate | CertInfo.NotAfterPrivate | CertInfo.KeyId | CertInfo.CertEncoded |
                CertInfo.CertHash | CertInfo.Algorithm;

        /// <summary>
        /// A managed copy of one signature status from a verify result; the certificate is copied
        /// before its native memory is released.
        /// </summary>
        public class VerifySignStatus
        {
            public UInt32 Status;
            public UInt32 Time;
            public CertificateStruct CertificateStruct;
        }

        /// <summary>
        /// Each delegate mirrors one stdcall export; the string, struct and ref/out layouts must
        /// match the native signatures exactly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate VCERT_Error DInit([MarshalAs(UnmanagedType.AnsiBStr)] string profile, InitFlags flag,
                                          out uint ctx);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate VCERT_Error DInitEx(CryptProv prov, ref LocalParam param, out uint ctx);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate VCERT_Error DFind(uint ctx, [MarshalAs(UnmanagedType.Struct), In] ref FindParams findParams,
                                          [MarshalAs(UnmanagedType.Struct)] out FindResult findResults);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate VCERT_Error DSignAndEncryptFile(uint ctx,
                                                        [MarshalAs(UnmanagedType.Struct)] ref SignParam signParams,
                                                        [MarshalAs(UnmanagedType.Struct)] ref EncryptParams encryptParams,
                                                        string inFile, string outFile);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate VCERT_Error DDecryptAndVerifyFile(uint ctx, [MarshalAs(UnmanagedType.Struct)] ref DecryptParams decryptParams, [MarshalAs(UnmanagedType.Struct)] ref VerifyParams verifyParams, string inFile, string outFile, ref DecryptResult decryptResult, ref VerifyResult verifyResult);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate VCERT_Error DFreeDecryptResult(uint ctx,
                                                       [MarshalAs(UnmanagedType.Struct)] ref DecryptResult decryptResult);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate VCERT_Error DFreeMem(uint ctx, IntPtr data);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate VCERT_Error DUninitialize(uint ctx);

        /// <summary>
        /// Exposed publicly so callers can invoke initialization and shutdown directly, outside
        /// Start and Dispose.
        /// </summary>
        public DInit Init;
        public DInitEx InitEx;
        public DUninitialize Uninitialize;

        private readonly DFind findDel;
        private readonly DSignAndEncryptFile signAndEncryptFile;
        private readonly DDecryptAndVerifyFile decryptAndVerifyFile;
        private readonly DFreeMem freeMem;
        private readonly DFreeDecryptResult freeDecryptResult;

        public static ElroroProfiles Profiles { get; private set; }

        /// <summary>
        /// Runs once per process, before the first use of the type, so Profiles is loaded before
        /// any instance exists.
        /// </summary>
        static Elroro()
        {
            Profiles = new ElroroProfiles();
            Profiles.Load();
        }

        /// <summary>
        /// Filled by Start with the result of an unfiltered search; null until Start succeeds.
        /// </summary>
        private List<Certificate> sessionCertificates;
        private Certificate sessionCertificate;

        /// <summary>
        /// The native context returned by InitEx; every later native call passes it back.
        /// </summary>
        private uint ctx;

        private bool started;

        /// <summary>
        /// Throws if the library cannot be loaded, carrying the Win32 error code, so a constructed
        /// instance always has all its delegates bound.
        /// </summary>
        public Elroro()
        {
            IntPtr ptr = LoadLibrary("xpki1.dll");
            if (ptr == IntPtr.Zero)
            {
                // Read right after the failed call, because SetLastError on the import keeps this
                // value until the next marshaled call.
                int lastError = Marshal.GetLastWin32Error();
                throw new Exception(String.Format("Failed to load library (ErrorCode: {0})", lastError));
            }
            

            // A missing export makes GetProcAddress return zero and this conversion throw, so the
            // native library must export all eight entry points.
            Init = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_Initialize"), typeof (DInit)) as DInit;
            InitEx = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_InitializeEx"), typeof (DInitEx)) as DInitEx;
            findDel = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_FindCert"), typeof (DFind)) as DFind;
            signAndEncryptFile = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_SignAndEncryptFile"), typeof (DSignAndEncryptFile)) as DSignAndEncryptFile;
            decryptAndVerifyFile = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_DecryptAndVerifyFile"), typeof (DDecryptAndVerifyFile)) as DDecryptAndVerifyFile;
            freeMem = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_FreeMem"), typeof (DFreeMem)) as DFreeMem;
            freeDecryptResult = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_FreeDecryptResult"), typeof (DFreeDecryptResult)) as DFreeDecryptResult;
            Uninitialize = Marshal.GetDelegateForFunctionPointer(GetProcAddress(ptr, "VCERT_Uninitialize"), typeof (DUninitialize)) as DUninitialize;
        }

        /// <summary>
        /// FLAG_PKCS7 is passed as the sign flag; FLAG_SIMPLE is not used in this class.
        /// </summary>
        const uint FLAG_SIMPLE = 0;
        const uint FLAG_PKCS7 = 1;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr LoadLibrary(string libname);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        public List<Certificate> SessionCertificates
        {
            get { return sessionCertificates; }
        }

        public Certificate SessionCertificate
        {
            get { return sessionCertificate; }
        }

        public bool Started
        {
            get { return started; }
        }

        /// <summary>
        /// Builds URIs for the profile's local.pse and local.gdbm files and initializes a
        /// local-provider context without LDAP.
        /// </summary>
        public void Start(ElroroProfile profile)
        {
            var pseFile = "pse://signed/" + Path.Combine(profile.BasePath, "local.pse");
            var gdbmFile = "file://" + Path.Combine(profile.BasePath, "local.gdbm");

            var localParam = new LocalParam()
            {
                Flag = InitFlags.NOLDAP,
                Ldap = "",
                LocalStore = gdbmFile,
                Pse = pseFile,
                Size = (IntPtr)Marshal.SizeOf(typeof(LocalParam))

            };

            // If initialization fails this throws and started stays false, so no later call can
            // use an invalid context.
            checkVCERTResult(InitEx(CryptProv.CRYPT_LOCAL, ref localParam, out ctx));
            // Set before Find, because Find calls checkStarted.
            started = true;
            var findParams = new FindParams
            {
                Flag = FindFlag.All,
                Info = AllInfo
            };
            sessionCertificates = Find(findParams);
            // Null when the store holds no certificates.
            sessionCertificate = sessionCertificates.FirstOrDefault();
        }

        private void checkStarted()
        {
            if (!started) throw new Exception("Elroro not started");
        }

        /// <summary>
        /// Any code other than VCERT_OK becomes an ElroroException that carries the code.
        /// </summary>
        public void checkVCERTResult(VCERT_Error error)
        {
            if (error != VCERT_Error.VCERT_OK)
            {
                throw new ElroroException(error);
            }
        }

        /// <summary>
        /// The native call returns a count and a pointer to a packed array of certificate structs.
        /// Each entry is copied into a managed Certificate by stepping the pointer one struct size
        /// at a time; for example, with 3 results the offsets are 0, size and 2×size.
        /// </summary>
        public List<Certificate> Find(FindParams findParams)
        {
            checkStarted();

            var result = new List<Certificate>();

            FindResult findResult;
            checkVCERTResult(findDel(ctx, ref findParams, out findResult));

            var ptr = findResult.Certificates;
            for (int i = 0; i < (int)findResult.Num; i++)
            {
                var certStruct = (CertificateStruct)Marshal.PtrToStructure(ptr, typeof(CertificateStruct));
                result.Add(new Certificate(certStruct));
                ptr = ptr + Marshal.SizeOf(typeof(CertificateStruct));
            }
            return result;
        }

        /// <summary>
        /// Writes every receiver's certificate struct into one unmanaged block for the native call
        /// to read. Needs Start first and a non-null session certificate, because GetCertId is
        /// called on it.
        /// </summary>
        public void EncryptAndSignFile(string inFile, string outFile, IEnumerable<Certificate> receivers)
        {
            checkStarted();

            if (receivers == null) throw new Exception("Receivers not defined");

            // Materialized once, so the count used for allocation equals the number of structs
            // written.
            var l = receivers.ToList();
            CertId sigCert = sessionCertificate.CertificateStruct.GetCertId();
            var signParams = new SignParam{
                CertId = IntPtr.Zero,
                Flag= FLAG_PKCS7
            };

            var encryptParams = new EncryptParams
            {
                ReceiverNum = (uint)l.Count
            };

            // One contiguous block sized struct size × receiver count; with no receivers it holds
            // nothing and ReceiverNum is 0.
            IntPtr tmpPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CertificateStruct))*l.Count);
            encryptParams.Receivers = tmpPtr;
            foreach (Certificate cert in l)
            {
                // fDeleteOld is false because the block is fresh and holds no earlier struct whose
                // fields would need freeing.
                Marshal.StructureToPtr(cert.CertificateStruct, tmpPtr, false);
                tmpPtr = tmpPtr + Marshal.SizeOf(typeof (CertificateStruct));
            }

            encryptParams.Flag = 9;
            encryptParams.CertId = IntPtr.Zero;
            // The unmanaged receiver block and the strings copied into it are released after this
            // call, including when the call throws.
            try
            {
                checkVCERTResult(signAndEncryptFile(ctx, ref signParams, ref encryptParams, inFile, outFile));
            }
            finally
            {
                // DestroyStructure frees the memory that StructureToPtr allocated for each
                // struct's reference fields, before the block itself is freed.
                for (int i = 0; i < l.Count; i++)
                    Marshal.DestroyStructure(encryptParams.Receivers + i * Marshal.SizeOf(typeof (CertificateStruct)), typeof (CertificateStruct));
                Marshal.FreeHGlobal(encryptParams.Receivers);
            }
        }

        /// <summary>
        /// Walks the native array of SignNum statuses, copies each status and its certificate into
        /// managed objects, and frees each certificate pointer and then the array through the
        /// library. The certificate is copied before it is freed, so the results hold no native
        /// pointers.
        /// </summary>
        private List<VerifySignStatus> doVerify(VerifyResult verifyResult)
        {
            checkStarted();

            var rs = new List<VerifySignStatus>();
            var ptr = verifyResult.SignStatuses;
            for (int i = 0; i < (int) verifyResult.SignNum; i++) {
                var signStatus= (SignStatus) Marshal.PtrToStructure(ptr, typeof (SignStatus));
                var cert =( CertificateStruct) Marshal.PtrToStructure(signStatus.Certificate, typeof(CertificateStruct));
                rs.Add(new VerifySignStatus{
                    CertificateStruct  = cert, 
                    Status = signStatus.Status,
                    Time = signStatus.Time
                });
                freeMem(ctx, signStatus.Certificate);
                ptr = ptr + Marshal.SizeOf(typeof (SignStatus));
            }
            freeMem(ctx, verifyResult.SignStatuses);
            return rs;
        }
        
        private void handleDecryptResult(DecryptResult decResult, Certificate senderCertificate)
        {
            checkStarted();

            if (decResult.CertificateStruct.Fields == 0)
            {
                //fail to get cert
                if (senderCertificate == null)  senderCertificate = null;
            }
            else
            {
                if (senderCertificate != null)
                {
                    //cert granted
                }
            }
            
        }

        /// <summary>
        /// Decrypts and verifies in one native call with every info field requested. The signature
        /// statuses are copied into managed objects and the native results are freed before the
        /// statuses are returned.
        /// </summary>
        public List<VerifySignStatus> DecryptAndVerifyFile(string codedFileName, string plainFileName, Certificate senderCertificate) 
        {

            checkStarted();

            var decryptParams = new DecryptParams
            {
                Flag = 0,
                CertId = IntPtr.Zero,
                Info = AllInfo
            };

            // Verification checks for the digital-signature key usage and does not cache the
            // signer's certificate.
            var verifyParams = new VerifyParams
            {
                Flag = VerifyFlag.DELSIGN | VerifyFlag.KEYUSAGE | VerifyFlag.NOCACHECERT,
                MyCert = IntPtr.Zero,
                KeyUsage = KeyUsage.DIGITAL_SIGNATURE,
                nSignToDelete = -1,
                Info = AllInfo
            };

            var decryptResult = new DecryptResult();
            var verifyResult = new VerifyResult();

            checkVCERTResult(
            decryptAndVerifyFile(ctx, ref decryptParams, ref verifyParams, codedFileName, plainFileName, ref decryptResult, ref verifyResult));
           // Runs only after the native call succeeds, because its result arrays are read and
           // freed here.
           var verifyStatus= doVerify(verifyResult);
            handleDecryptResult(decryptResult,senderCertificate);
            // The decrypt result is released with the library's own routine.
            checkVCERTResult(freeDecryptResult(ctx, ref decryptResult));

            return verifyStatus;
        }

        /// <summary>
        /// Calls Uninitialize only when Start succeeded; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            // Checked so that a context is never uninitialized when InitEx failed or was never
            // called.
            if (started)
                checkVCERTResult(Uninitialize(ctx));
            started = false;
        }
    }
}
