/*
 * Runs the Elroro wrapper end to end on profiles that TestProfiles builds in a temporary folder.
 * It encrypts and signs a file with one profile and decrypts and verifies it with another, finds
 * certificates by subject text and extended key usage, passes an edited template back to native
 * code, and checks that Start fails without a local store. Each test makes its profiles through
 * profiles.Make with certificate lines from cert, and Dispose removes them. find builds a search
 * template the way the main form does, writing the usage into unmanaged memory that the template
 * points at.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using BrisaFen;
using BrisaFen.Classes;
using BrisaFen.Enums;
using BrisaFen.Structs;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// BrisaFen.Elroro on the xpki1.dll stand-in (stubs/xpki). Each test makes its own profiles in a
    /// temporary folder and registers them under HKCU\Software\Elroro\xpki\Profiles, where the
    /// program reads them.
    /// </summary>
    public class ElroroTests : IDisposable
    {
        /// <summary>
        /// Used both as a usage written into certificates and as the usage that find searches for.
        /// </summary>
        private const string DepoExtUsage = "1.3.6.1.4.1.5147.11.1.2";
        private const string DepoInn = "INN=007702077840";

        /// <summary>
        /// Every test instance has its own profiles, which Dispose tears down.
        /// </summary>
        private readonly TestProfiles profiles = new TestProfiles("ElroroTests");
        private string root => profiles.Root;

        public void Dispose() => profiles.Dispose();

        /// <summary>
        /// Builds one tab-separated certificate line: serial, issuer, subject, then the usages
        /// separated by commas.
        /// </summary>
        private static string cert(string serial, string subject, string extUsages)
        {
            return $"{serial}\tCN=Test CA\t{subject}\t{extUsages}";
        }

        // The template as MainForm builds it: subject text and one extended key usage.
        private static List<Certificate> find(Elroro elroro, string subject, string extUsage)
        {
            // FindFlag.All with AllInfo returns every match with all of its fields filled.
            var fp = new FindParams { Flag = FindFlag.All, Info = Elroro.AllInfo };
            fp.CertTemplate.Subject = subject;
            // Fields names the template members that are compared; here only the subject and the
            // extended key usage.
            fp.CertTemplate.Fields = CertInfo.Subject | CertInfo.ExtKeyUsage;
            fp.CertTemplate.ExtKeyUsageNum = 1;
            // Room for exactly one ExtKeyUsageStruct, matching ExtKeyUsageNum = 1, which tells
            // native code how many structs the pointer holds.
            fp.CertTemplate.ExtKeyUsage = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ExtKeyUsageStruct)));
            Marshal.StructureToPtr(new ExtKeyUsageStruct { OID = extUsage }, fp.CertTemplate.ExtKeyUsage, false);
            return elroro.Find(fp);
        }

        [Fact]
        public void EncryptAndSign_ThenDecryptAndVerify_GivesContentAndSigner()
        {
            var sender = cert("0A", "CN=Sender, INN=007701234567", "1.3.6.1.5.5.7.3.4");
            var receiver = cert("0B", "CN=Depo, " + DepoInn, DepoExtUsage);
            // Each profile holds its own certificate and the other's, so the sender can find the
            // receiver to encrypt for and the receiver can check the sender's signature.
            var senderProfile = profiles.Make("Sender", sender, receiver);
            var receiverProfile = profiles.Make("Receiver", receiver, sender);
            // Compared byte for byte with the decrypted file below.
            var content = new byte[] { 0x41, 0x0A, 0x0A, 0x00, 0xC4, 0xEE, 0xEA, 0xFF };
            var plain = Path.Combine(root, "doc.txt");
            var coded = plain + ".p7a";
            var decoded = Path.Combine(root, "decoded.txt");
            File.WriteAllBytes(plain, content);

            // Two separate instances, each started on one profile, so nothing carries over from
            // sender to receiver.
            using (var elroro = new Elroro())
            {
                elroro.Start(senderProfile);
                // The recipient is found in the sender's profile by the same subject and usage
                // search.
                elroro.EncryptAndSignFile(plain, coded, find(elroro, DepoInn, DepoExtUsage));
            }
            using (var elroro = new Elroro())
            {
                elroro.Start(receiverProfile);
                // Single requires exactly one signer in the result.
                var signer = Assert.Single(elroro.DecryptAndVerifyFile(coded, decoded, null));

                Assert.Equal(content, File.ReadAllBytes(decoded));
                Assert.Equal((uint)VCERT_Error.VCERT_OK, signer.Status);
                Assert.Equal("CN=Sender, INN=007701234567", signer.CertificateStruct.Subject);
            }
        }

        [Fact]
        public void Find_GivesOwnThenOthersMatchingSubjectAndExtUsage()
        {
            // 02 lacks the searched usage. 03's subject has the searched INN text followed by one
            // more digit, so a plain substring match would take it. 04 has an extra usage and an
            // extra subject part, yet still matches.
            var profile = profiles.Make("Find",
                cert("01", "CN=Own, " + DepoInn, DepoExtUsage),
                cert("02", "CN=Signing only, " + DepoInn, "1.3.6.1.5.5.7.3.4"),
                cert("03", "CN=Longer INN, INN=0077020778401", DepoExtUsage),
                cert("04", "CN=Depo, " + DepoInn + ", O=Receiver", "1.3.6.1.5.5.7.3.4," + DepoExtUsage));

            using (var elroro = new Elroro())
            {
                elroro.Start(profile);
                var found = find(elroro, DepoInn, DepoExtUsage);

                // Only 01 and 04 match, with the profile's own certificate listed first.
                Assert.Equal(new[] { "01", "04" }, found.Select(c => c.SerialNumber));
                Assert.Equal("CN=Depo, " + DepoInn + ", O=Receiver", found[1].Subject);
                // Both usages of 04 come back in the order they were written.
                Assert.Equal(new[] { "1.3.6.1.5.5.7.3.4", DepoExtUsage }, found[1].ExtKeyUsage.Select(u => u.OID));
            }
        }

        [Fact]
        public void UpdateCertStruct_GivesNativeCodeTheEditedExtUsages()
        {
            const string signing = "1.3.6.1.5.5.7.3.4";
            var profile = profiles.Make("Update",
                cert("01", "CN=Own, " + DepoInn, DepoExtUsage),
                cert("02", "CN=Depo, " + DepoInn, signing + "," + DepoExtUsage));

            using (var elroro = new Elroro())
            {
                elroro.Start(profile);
                // The template is certificate 01, which has only the depository usage.
                var template = find(elroro, DepoInn, DepoExtUsage)[0];
                template.ExtKeyUsage.Add(new ExtKeyUsage { OID = signing });
                // UpdateCertStruct writes the edited usage list back into CertificateStruct.
                // Without it, the search below would still use the single original usage.
                template.UpdateCertStruct();
                var fp = new FindParams { Flag = FindFlag.All, Info = Elroro.AllInfo, CertTemplate = template.CertificateStruct };
                fp.CertTemplate.Fields = CertInfo.ExtKeyUsage;

                // Searching by usage alone now matches only 02, the one certificate with both
                // usages, so every template usage must be present.
                Assert.Equal(new[] { "02" }, elroro.Find(fp).Select(c => c.SerialNumber));
            }
        }

        [Fact]
        public void Start_WithoutLocalStore_ThrowsItsMessage()
        {
            var profile = profiles.Make("NoStore", cert("01", "CN=Own, " + DepoInn, DepoExtUsage));
            // Deleting the local store file is what makes Start fail.
            File.Delete(Path.Combine(profile.BasePath, "local.gdbm"));

            using (var elroro = new Elroro())
            {
                var e = Assert.Throws<ElroroException>(() => elroro.Start(profile));

                Assert.Equal(VCERT_Error.OPEN_LOCALSTORE, e.Error);
                Assert.Equal("Open Local Store error", e.Message);
                // Started stays false when Start throws.
                Assert.False(elroro.Started);
            }
        }
    }
}
