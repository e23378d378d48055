/*
 * Drives MainForm's private sendFile over each email transport and the settings window's Exchange
 * autodiscover handler, and checks what each receiver stored. Each test instance writes a
 * four-byte file under its own temporary root and replaces MainForm.Vocs with one whose EDOEmail
 * is Recipient. Dispose disposes that Vocs' Elroro, restores the saved Vocs, clears
 * XtraMessageBox.Answer and deletes the root. Servers come from StartServer, which runs
 * StubServers.exe under mono on a free loopback port and waits for its ready line. Assertions on a
 * server's store run after its using block, once Dispose has killed the process and waited for it
 * to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// MainForm.sendFile by each transport to its stand-in (stubs/mapi, stubs/servers), and the
    /// settings' Exchange autodiscover button. Each test starts the servers it needs on free ports
    /// and ends them after.
    /// </summary>
    public class SendTests : IDisposable
    {
        /// <summary>
        /// Every delivered message is checked to carry this address.
        /// </summary>
        private const string Recipient = "edo@depo.test";
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SendTests" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly MDeposVocs savedVocs = MainForm.Vocs;
        private readonly string file;

        public SendTests()
        {
            file = Path.Combine(root, "doc.txt.p7a");
            // The 0xFF byte makes the content non-ASCII, so each attachment is compared byte for
            // byte rather than as text.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 0xFF });
            MainForm.Vocs = new MDeposVocs { EDOEmail = Recipient };
        }

        public void Dispose()
        {
            // A using block with an empty body disposes Elroro if it is set; when it is null,
            // using does nothing.
            using (MainForm.Vocs.Elroro) { }
            MainForm.Vocs = savedVocs;
            XtraMessageBox.Answer = null;
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs StubServers.exe in the given mode on a free port; args follow the port.
        /// </summary>
        internal static Server StartServer(string mode, params string[] args)
        {
            // Port 0 lets the system pick a free port. The port is read and the listener is
            // stopped so that StubServers can bind the same port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubServers.exe");
            // Each argument is wrapped in double quotes, so a path containing spaces still reaches
            // the process as a single argument: mono "exe" "mode" "port" then the extra args.
            var p = Process.Start(new ProcessStartInfo("mono", string.Join(" ", new[] { exe, mode, port.ToString() }.Concat(args).Select(z => $"\"{z}\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the first output line arrives. It returns null if the process
            // closes its output, which also fails this check and kills the process.
            if (p.StandardOutput.ReadLine() != $"listening on 127.0.0.1:{port}")
            {
                p.Kill();
                throw new Exception($"StubServers {mode} did not start");
            }
            return new Server { Process = p, Port = port };
        }

        internal class Server : IDisposable
        {
            public Process Process;
            public int Port;

            public void Dispose()
            {
                // Waiting for exit lets the server finish writing, so the files in its store are
                // complete before the test reads them.
                Process.Kill();
                Process.WaitForExit();
                Process.Dispose();
            }
        }

        /// <summary>
        /// Builds a new MainForm for each call. The TargetInvocationException from reflection is
        /// unwrapped so Assert.Throws sees the real exception type.
        /// </summary>
        private static void sendFile(string fileName)
        {
            using (var f = new MainForm())
            {
                try
                {
                    typeof(MainForm).GetMethod("sendFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { fileName });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        [Fact]
        public void SendFile_ByMailClient_WritesOutbox()
        {
            var outbox = Path.Combine(root, "outbox");
            // The previous value is saved and restored in finally, because environment variables
            // are shared by the whole process.
            var saved = Environment.GetEnvironmentVariable("MAPI_OUTBOX");
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            try
            {
                MainForm.Vocs.EmailTransport = EmailType.Client;

                sendFile(file);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MAPI_OUTBOX", saved);
            }

            // Exactly one message folder is expected; it holds message.txt and the attachment
            // under its own file name.
            var message = Assert.Single(Directory.GetDirectories(outbox));
            var text = File.ReadAllText(Path.Combine(message, "message.txt"));
            Assert.Contains(Recipient, text);
            Assert.Contains("Отправка файла doc.txt.p7a", text);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(message, "doc.txt.p7a")));
        }

        [Fact]
        public void SendFile_ByExchange_SavesCopyInSent()
        {
            var store = Path.Combine(root, "exchange");
            using (var server = StartServer("exchange", store, "sender@bank.test", "secret"))
            {
                MainForm.Vocs.EmailTransport = EmailType.Exchange;
                MainForm.Vocs.EmailExchangeServer = $"https://127.0.0.1:{server.Port}/EWS/Exchange.asmx";
                MainForm.Vocs.EmailExchangeSenderAddress = "sender@bank.test";
                MainForm.Vocs.EmailExchangePassword = "secret";
                // With this flag set, the server also stores a copy of the message under Sent.
                MainForm.Vocs.EmailExchangeSaveInSent = true;

                sendFile(file);
            }

            // The copy in Sent uses the same folder name as the message in the store root, so the
            // two are paired by name.
            var sent = Assert.Single(Directory.GetDirectories(Path.Combine(store, "Sent")));
            var message = Path.Combine(store, Path.GetFileName(sent));
            Assert.Contains($"<Address>{Recipient}</Address>", File.ReadAllText(Path.Combine(message, "message.xml")));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(message, "doc.txt.p7a")));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(sent, "doc.txt.p7a")));
        }

        [Fact]
        public void SendFile_ByExchange_WrongPassword_Throws()
        {
            var store = Path.Combine(root, "exchange");
            using (var server = StartServer("exchange", store, "sender@bank.test", "secret"))
            {
                MainForm.Vocs.EmailTransport = EmailType.Exchange;
                MainForm.Vocs.EmailExchangeServer = $"https://127.0.0.1:{server.Port}/EWS/Exchange.asmx";
                MainForm.Vocs.EmailExchangeSenderAddress = "sender@bank.test";
                // This differs from the password the server was started with, so authentication
                // fails.
                MainForm.Vocs.EmailExchangePassword = "wrong";

                var e = Assert.Throws<WebException>(() => sendFile(file));

                Assert.Contains("(401) Unauthorized", e.Message);
            }
            // GetDirectories throws if the folder does not exist, so the server must have created
            // the store and written no message into it.
            Assert.Empty(Directory.GetDirectories(store));
        }

        [Fact]
        public void SendFile_BySmtpWithSsl_DeliversAttachment()
        {
            var store = Path.Combine(root, "smtp");
            using (var server = StartServer("smtp", store, "sender@bank.test", "secret"))
            {
                MainForm.Vocs.EmailTransport = EmailType.Smtp;
                MainForm.Vocs.EmailSmtpServer = "127.0.0.1";
                MainForm.Vocs.EmailSmtpPort = server.Port;
                MainForm.Vocs.EmailSmtpSenderAddress = "sender@bank.test";
                MainForm.Vocs.EmailSmtpPassword = "secret";
                MainForm.Vocs.EmailSmtpUseSSL = true;

                sendFile(file);
            }

            var eml = File.ReadAllText(Assert.Single(Directory.GetFiles(store, "*.eml")));
            Assert.Contains($"To: {Recipient}", eml);
            Assert.Contains("doc.txt.p7a", eml);
            // The whole content is base64-encoded as one string. For example, bytes 01 02 03 FF
            // encode to "AQID/w==", which must appear in the .eml.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(file)), eml);
        }

        [Fact]
        public void Autodiscover_RedirectToPlainHttp_IsRefused()
        {
            var saved = Environment.GetEnvironmentVariable("EWS_AUTODISCOVER_HOST");
            var store = Path.Combine(root, "exchange");
            // The extra argument is the plain-http URL the server answers with as its autodiscover
            // redirect.
            using (var server = StartServer("exchange", store, "sender@bank.test", "secret", "http://127.0.0.1/autodiscover/autodiscover.xml"))
            using (var f = new SettingsForm { Voc = MainForm.Vocs })
            {
                // This is set inside the using block, because only then is the server's port
                // known.
                Environment.SetEnvironmentVariable("EWS_AUTODISCOVER_HOST", $"127.0.0.1:{server.Port}");
                string shown = null;
                XtraMessageBox.Answer = (text, caption) =>
                {
                    shown = text;
                    return DialogResult.OK;
                };
                try
                {
                    control(f, "edtExchangeAddress").Text = "sender@bank.test";
                    control(f, "edtExchangePassword").Text = "secret";
                    // The server field is cleared first. If it is still empty afterwards,
                    // autodiscover filled in nothing from the refused redirect.
                    control(f, "edtExchangeServer").Text = "";

                    typeof(SettingsForm).GetMethod("btnExchangeAutoDiscover_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                }
                finally
                {
                    Environment.SetEnvironmentVariable("EWS_AUTODISCOVER_HOST", saved);
                }

                Assert.Equal("", control(f, "edtExchangeServer").Text);
                // The refusal text names the plain-http target the server offered.
                Assert.Contains("redirection to http://127.0.0.1/autodiscover/autodiscover.xml refused", shown);
            }
        }

        /// <summary>
        /// Returns a private control of the form by its field name; an unknown name fails with
        /// NullReferenceException.
        /// </summary>
        private static Control control(Form f, string name)
        {
            return (Control)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }
    }
}
