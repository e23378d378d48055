/*
 * Holds one certificate record, which Certificate can wrap.
 */
using BrisaFen.Structs;

namespace BrisaFen.Structs
{
    public struct DecryptResult
    {
        public CertificateStruct CertificateStruct;
    }
}
