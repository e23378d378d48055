using BrisaFen.Structs;

namespace BrisaFen.Structs
{
    /// <summary>
    /// Carries the certificate record produced by a decrypt.
    /// </summary>
    public class DecryptResult
    {
        public CertificateStruct CertificateStruct;
    }
}
