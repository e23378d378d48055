// Stand-in for the SMTP server: EHLO, STARTTLS with the test certificate, AUTH LOGIN and PLAIN
// (required when a user is configured), MAIL, RCPT, DATA; each message is stored as
// folder/<id>.eml exactly as received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace StubServers
{
    internal class SmtpServer
    {
        private readonly string folder;
        private readonly string user;
        private readonly string password;
        private readonly X509Certificate2 certificate = Program.LoadCertificate();
        private int count;

        public SmtpServer(string folder, string user, string password)
        {
            this.folder = Path.GetFullPath(folder);
            this.user = user;
            this.password = password;
            Directory.CreateDirectory(this.folder);
        }

        public void Handle(Stream stream)
        {
            var tls = false;
            var authenticated = user == null;
            string from = null;
            var recipients = new List<string>();
            reply(stream, "220 127.0.0.1 stub SMTP ready");
            string line;
            while ((line = Program.ReadLine(stream)) != null)
            {
                var space = line.IndexOf(' ');
                var verb = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                var arg = space < 0 ? "" : line.Substring(space + 1).Trim();
                switch (verb)
                {
                    case "EHLO":
                        reply(stream, "250-127.0.0.1" + (tls ? "" : "\r\n250-STARTTLS") + "\r\n250 AUTH LOGIN PLAIN");
                        break;
                    case "HELO":
                        reply(stream, "250 127.0.0.1");
                        break;
                    case "STARTTLS":
                        if (tls)
                        {
                            reply(stream, "503 5.5.1 TLS already active");
                            break;
                        }
                        reply(stream, "220 2.0.0 Ready to start TLS");
                        var ssl = new SslStream(stream);
                        ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                        stream = ssl;
                        tls = true;
                        authenticated = user == null;
                        from = null;
                        recipients.Clear();
                        break;
                    case "AUTH":
                        // A second AUTH is run again rather than refused with 503, and a client
                        // that cancels with "*" gets 535 from the failed decoding instead of 501.
                        authenticated = authenticate(stream, arg);
                        reply(stream, authenticated ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                        break;
                    case "MAIL":
                        if (!authenticated)
                        {
                            reply(stream, "530 5.7.0 Authentication required");
                            break;
                        }
                        // Everything after the first colon is kept whole, so parameters such as
                        // SIZE= stay in the stored address, and the FROM: keyword itself is never
                        // checked.
                        from = arg.Substring(arg.IndexOf(':') + 1).Trim();
                        recipients.Clear();
                        reply(stream, "250 2.1.0 OK");
                        break;
                    case "RCPT":
                        if (from == null)
                        {
                            reply(stream, "503 5.5.1 MAIL first");
                            break;
                        }
                        recipients.Add(arg.Substring(arg.IndexOf(':') + 1).Trim());
                        reply(stream, "250 2.1.5 OK");
                        break;
                    case "DATA":
                        if (recipients.Count == 0)
                        {
                            reply(stream, "503 5.5.1 RCPT first");
                            break;
                        }
                        reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                        var id = $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref count)}";
                        using (var file = File.Create(Path.Combine(folder, id + ".eml")))
                        {
                            byte[] data;
                            while ((data = Program.ReadLineBytes(stream)) != null && !(data.Length == 1 && data[0] == '.'))
                            {
                                var skip = data.Length > 0 && data[0] == '.' ? 1 : 0;
                                file.Write(data, skip, data.Length - skip);
                                file.Write(new byte[] { 13, 10 }, 0, 2);
                            }
                        }
                        Console.WriteLine($"message {id} from {from} to {string.Join(", ", recipients)}");
                        from = null;
                        recipients.Clear();
                        reply(stream, $"250 2.0.0 queued as {id}");
                        break;
                    case "RSET":
                        from = null;
                        recipients.Clear();
                        reply(stream, "250 2.0.0 OK");
                        break;
                    case "NOOP":
                        reply(stream, "250 2.0.0 OK");
                        break;
                    case "QUIT":
                        reply(stream, "221 2.0.0 Bye");
                        return;
                    default:
                        reply(stream, "502 5.5.2 Command not recognized");
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the AUTH exchange for LOGIN or PLAIN, with or without an initial response; true
        /// when the credentials match (any when no user is configured).
        /// </summary>
        private bool authenticate(Stream stream, string arg)
        {
            var parts = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var mechanism = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            string name, secret;
            try
            {
                if (mechanism == "PLAIN")
                {
                    var fields = decode(parts.Length > 1 ? parts[1] : ask(stream, "")).Split('\0');
                    if (fields.Length != 3) return false;
                    name = fields[1];
                    secret = fields[2];
                }
                else if (mechanism == "LOGIN")
                {
                    name = decode(parts.Length > 1 ? parts[1] : ask(stream, "Username:"));
                    secret = decode(ask(stream, "Password:"));
                }
                else
                    return false;
            }
            catch (FormatException)
            {
                return false;
            }
            return user == null || name == user && secret == password;
        }

        private static string ask(Stream stream, string prompt)
        {
            reply(stream, "334 " + Convert.ToBase64String(Encoding.UTF8.GetBytes(prompt)));
            return Program.ReadLine(stream) ?? "";
        }

        private static string decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        private static void reply(Stream stream, string text)
        {
            Program.Write(stream, text + "\r\n");
        }
    }
}
