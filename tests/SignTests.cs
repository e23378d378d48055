/*
 * Signs and encrypts a document through MainForm's private handler using Elroro with profiles from
 * TestProfiles, and checks the resulting .p7a file and the messages shown. The constructor points
 * XDG_CONFIG_HOME at the profiles' root and makes XtraMessageBox.Answer record every text and
 * answer OK. Dispose undoes both, disposes the current Vocs' Elroro before restoring the saved
 * Vocs, and disposes the profiles. signWith does the window work; the tests then read messages,
 * cancelledDialogs and the files under root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrisaFen;
using DevExpress.XtraEditors;
using MDeposDoc.Documents;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// "Подписать и зашифровать" through MainForm on the xpki1.dll stand-in, with profiles made in
    /// a temporary folder and registered where the program reads them; the settings folder
    /// (XDG_CONFIG_HOME under mono) is that folder too.
    /// </summary>
    public class SignTests : IDisposable
    {
        /// <summary>
        /// Tab-separated certificate fields. Each profile is made from its own line and then the
        /// other party's line.
        /// </summary>
        private const string Sender = "0A\tCN=Test CA\tCN=Sender, INN=007701234567\t1.3.6.1.5.5.7.3.4";
        private const string Receiver = "0B\tCN=Test CA\tCN=Depo, INN=007702077840\t1.3.6.1.4.1.5147.11.1.2";

        private readonly TestProfiles profiles = new TestProfiles("SignTests");
        private string root => profiles.Root;
        private readonly MDeposVocs savedVocs = MainForm.Vocs;
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Counted by signWith's timer each time it cancels a modal dialog.
        /// </summary>
        private int cancelledDialogs;
        private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public SignTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            XtraMessageBox.Answer = (text, caption) =>
            {
                messages.Add(text);
                return DialogResult.OK;
            };
        }

        public void Dispose()
        {
            using (MainForm.Vocs.Elroro) { }
            MainForm.Vocs = savedVocs;
            XtraMessageBox.Answer = null;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            profiles.Dispose();
        }

        /// <summary>
        /// Opens the main window with a new auction-parameters document under root, signs it by the
        /// button's handler with the profile, and gives the document's file name. A saved document's
        /// save dialog that signing opens is cancelled, so the file as saved is signed; an unsaved
        /// one's first save dialog is answered with the file name, and any later one cancelled.
        /// </summary>
        private string signWith(string profileName, bool saved = true)
        {
            // FilesPath is set to root, so the document and its .p7a land in the folder that
            // Dispose removes.
            MainForm.Vocs = new MDeposVocs { UseElroro = true, ElroroProfile = profileName, EDOEmail = "edo@depo.test", FilesPath = root };
            using (var f = new MainForm())
            using (var cancel = new Timer { Interval = 200 })
            {
                f.Show();
                typeof(MainForm).GetMethod("newDoc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { DocumentFactory.Items[0] });
                // DoEvents lets the new document window open before ActiveDocument is read.
                Application.DoEvents();
                var fileName = Path.Combine(root, "doc.txt");
                var answered = saved;
                if (saved)
                {
                    f.ActiveDocument.FileName = fileName;
                    f.ActiveDocument.Save(fileName, FilesFormat.Text, s => { });
                }
                else
                    MainFormTests.answer((SaveFileDialog)typeof(MainForm).GetField("sfd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f), fileName, 1, (n, i) => answered = true);
                cancel.Tick += (s, e) =>
                {
                    // Nothing is cancelled until answered is true. Setting DialogResult closes
                    // each modal form and counts it.
                    if (answered) Application.OpenForms.Cast<Form>().Where(z => z.Modal).ToList().ForEach(z => { z.DialogResult = DialogResult.Cancel; cancelledDialogs++; });
                };
                cancel.Start();
                // Invoke blocks until signing ends, so fileName is returned only after the .p7a is
                // written or refused.
                typeof(MainForm).GetMethod("cmbSignAndCrypt_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                return fileName;
            }
        }

        [Fact]
        public void SignAndCrypt_WritesP7aForTheReceiver()
        {
            var senderProfile = profiles.Make("Sender", Sender, Receiver);
            var receiverProfile = profiles.Make("Receiver", Receiver, Sender);

            var fileName = signWith(senderProfile.ProfileName);

            // An empty list means signing showed no message at all.
            Assert.Empty(messages);
            var decoded = Path.Combine(root, "decoded.txt");
            using (var elroro = new Elroro())
            {
                // The receiver's profile decrypts the file. Exactly one signer is expected, and it
                // must be the Sender certificate's subject.
                elroro.Start(receiverProfile);
                var signer = Assert.Single(elroro.DecryptAndVerifyFile(fileName + ".p7a", decoded, null));
                Assert.Equal("CN=Sender, INN=007701234567", signer.CertificateStruct.Subject);
            }
            // The decrypted bytes must equal the saved document.
            Assert.Equal(File.ReadAllBytes(fileName), File.ReadAllBytes(decoded));
        }

        [Fact]
        public void SignAndCrypt_NewDocument_AsksForItsFileOnce()
        {
            var profile = profiles.Make("Sender", Sender, Receiver);

            var fileName = signWith(profile.ProfileName, false);

            Assert.Empty(messages);
            // Zero means that, after the first save dialog was answered, signing opened no other
            // modal dialog.
            Assert.Equal(0, cancelledDialogs);
            Assert.True(File.Exists(fileName + ".p7a"));
        }

        [Fact]
        public void SignAndCrypt_NoMatchingCertificate_ShowsMessage()
        {
            // The partner certificate is one no profile holds, so encryption finds no certificate
            // to use.
            var profile = profiles.Make("Alone", Sender, "0C\tCN=Test CA\tCN=Other, INN=007702077840\t1.3.6.1.5.5.7.3.4");

            var fileName = signWith(profile.ProfileName);

            var message = Assert.Single(messages);
            Assert.Equal("Ошибка при шифровании\n\nНе удалось найти подходящие для шифрования сертификаты. Проверьте расширенные настройки.", message);
            Assert.False(File.Exists(fileName + ".p7a"));
        }

        [Fact]
        public void SignAndCrypt_Debug_AsksBeforeOverwritingTheCopy()
        {
            // The flag is private and static, so it is reset in finally to keep it from leaking
            // into other tests.
            var debug = typeof(MainForm).GetField("elroroDebug", BindingFlags.NonPublic | BindingFlags.Static);
            var copy = Path.Combine(root, "doc.p7a");
            File.WriteAllText(copy, "old");
            debug.SetValue(null, true);
            try
            {
                signWith(null);
            }
            finally
            {
                debug.SetValue(null, false);
            }

            Assert.Equal("Файл doc.p7a уже существует.\n\nПерезаписать?", Assert.Single(messages));
            // The recorded answer is OK rather than a yes, and the copy still reads "old", so that
            // answer leaves the file unchanged.
            Assert.Equal("old", File.ReadAllText(copy));
        }
    }
}
