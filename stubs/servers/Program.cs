// Stand-in servers for this machine's loopback, one mode a process: the ISS dictionary server, an
// HTTP proxy that asks for credentials, Exchange (autodiscover and message sending) and SMTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace StubServers
{
    internal static class Program
    {
        private const string Usage = @"usage: StubServers.exe MODE PORT ...
  iss <port> <data.xml>
  proxy <port> <user> <password>
  exchange <port> <folder> <user> <password> [<autodiscover redirect url>]
  smtp <port> <folder> [<user> <password>]";

        private static int Main(string[] args)
        {
            var mode = args.Length > 1 ? args[0] : "";
            if (mode == "iss" && args.Length == 3)
                Listen(args[1], new IssServer(args[2]).Handle);
            else if (mode == "proxy" && args.Length == 4)
                Listen(args[1], new ProxyServer(args[2], args[3]).Handle);
            else if (mode == "exchange" && (args.Length == 5 || args.Length == 6))
                Listen(args[1], new ExchangeServer(args[2], args[3], args[4], args.Length == 6 ? args[5] : null).Handle);
            else if (mode == "smtp" && (args.Length == 3 || args.Length == 5))
                Listen(args[1], new SmtpServer(args[2], args.Length == 5 ? args[3] : null, args.Length == 5 ? args[4] : null).Handle);
            else
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// The test certificate (for 127.0.0.1 and localhost) that the TLS servers present; the run
        /// trusts its public half, test-cert.pem.
        /// </summary>
        internal static X509Certificate2 LoadCertificate()
        {
            return new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-cert.pfx"), "test");
        }

        /// <summary>
        /// Serves connections on 127.0.0.1:port until the process is ended, each on its own thread.
        /// </summary>
        private static void Listen(string port, Action<Stream> handle)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            Console.WriteLine($"listening on 127.0.0.1:{port}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.ReceiveTimeout = client.SendTimeout = 30000;
                new Thread(() =>
                {
                    using (client)
                    {
                        try
                        {
                            handle(client.GetStream());
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine(e.InnerException == null ? e.Message : $"{e.Message} ({e.InnerException.Message})");
                        }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads a line's bytes up to LF, without the CR LF; null at the end of the stream.
        /// </summary>
        internal static byte[] ReadLineBytes(Stream stream)
        {
            var line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0) return line.Length == 0 ? null : line.ToArray();
                if (line.Length > 1000000) throw new IOException("line too long");
                line.WriteByte((byte)b);
            }
            var bytes = line.ToArray();
            if (bytes.Length > 0 && bytes[bytes.Length - 1] == '\r') Array.Resize(ref bytes, bytes.Length - 1);
            return bytes;
        }

        internal static string ReadLine(Stream stream)
        {
            var bytes = ReadLineBytes(stream);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        internal static void Write(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// True when the header holds Basic credentials equal to user and password.
        /// </summary>
        internal static bool IsBasic(string header, string user, string password)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return false;
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())) == $"{user}:{password}";
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// An HTTP/1.1 request as read from a connection; answers close the connection.
    /// </summary>
    internal class HttpRequest
    {
        public string Method;
        public string Target;
        public readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public byte[] Body = new byte[0];

        public string this[string name] => Headers.Find(z => string.Equals(z.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        public string Path => Target.Split('?')[0];

        /// <summary>
        /// Reads the request line, the headers and a Content-Length body; null when the client
        /// sent nothing.
        /// </summary>
        public static HttpRequest Read(Stream stream)
        {
            var line = Program.ReadLine(stream);
            if (string.IsNullOrEmpty(line)) return null;
            var parts = line.Split(' ');
            if (parts.Length != 3) throw new IOException($"bad request line: {line}");
            var req = new HttpRequest { Method = parts[0], Target = parts[1] };
            while (!string.IsNullOrEmpty(line = Program.ReadLine(stream)))
            {
                var colon = line.IndexOf(':');
                if (colon > 0) req.Headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
            }
            // Only a Content-Length body is read; a chunked body, which HTTP/1.1 servers must
            // accept, is left unread and Body stays empty.
            var length = int.Parse(req["Content-Length"] ?? "0");
            if (length > 0)
            {
                if (string.Equals(req["Expect"], "100-continue", StringComparison.OrdinalIgnoreCase))
                    Program.Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                req.Body = new byte[length];
                for (int read = 0, n; read < length; read += n)
                    if ((n = stream.Read(req.Body, read, length - read)) <= 0) throw new IOException("body cut short");
            }
            return req;
        }

        public static void Respond(Stream stream, int code, string reason, string contentType, byte[] body, params string[] headers)
        {
            var head = new StringBuilder($"HTTP/1.1 {code} {reason}\r\n");
            foreach (var header in headers) head.Append(header).Append("\r\n");
            head.Append($"Content-Type: {contentType}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
            Program.Write(stream, head.ToString());
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }

        public static void Respond(Stream stream, int code, string reason, string text, params string[] headers)
        {
            Respond(stream, code, reason, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text + "\n"), headers);
        }
    }
}
