// Stand-ins for the ISS dictionary server, the HTTP proxy in front of it (Basic credentials) and
// the Exchange server (autodiscover and message sending over TLS), for this machine's loopback.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace StubServers
{
    /// <summary>
    /// Answers every GET with the dictionary data file as it is on disk (XML document/data[@id]/rows/row).
    /// </summary>
    internal class IssServer
    {
        private readonly string dataFile;

        public IssServer(string dataFile)
        {
            this.dataFile = Path.GetFullPath(dataFile);
        }

        public void Handle(Stream stream)
        {
            var req = HttpRequest.Read(stream);
            if (req == null) return;
            if (req.Method != "GET")
            {
                HttpRequest.Respond(stream, 405, "Method Not Allowed", "only GET", "Allow: GET");
                return;
            }
            byte[] data;
            try
            {
                data = File.ReadAllBytes(dataFile);
            }
            catch (IOException e)
            {
                HttpRequest.Respond(stream, 500, "Internal Server Error", e.Message);
                return;
            }
            HttpRequest.Respond(stream, 200, "OK", "application/xml; charset=utf-8", data);
        }
    }

    /// <summary>
    /// Answers 407 until a request carries the configured Basic credentials, then passes it on to
    /// 127.0.0.1 at the port of its http URL, whatever host the URL names (so a client that
    /// bypasses the proxy for loopback addresses can use a made-up host), and relays the answer.
    /// </summary>
    internal class ProxyServer
    {
        private readonly string user;
        private readonly string password;

        public ProxyServer(string user, string password)
        {
            this.user = user;
            this.password = password;
        }

        public void Handle(Stream stream)
        {
            // The 407 keeps the connection open, as a client that answers it may send its retry on the same one.
            HttpRequest req;
            while ((req = HttpRequest.Read(stream)) != null && !Program.IsBasic(req["Proxy-Authorization"], user, password))
                Program.Write(stream, "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"stub proxy\"\r\nContent-Length: 0\r\n\r\n");
            if (req == null) return;
            // A CONNECT target is host:port, never an absolute http URL, so it gets 400 here, and
            // https cannot be tunnelled through this proxy as it can through a general HTTP proxy.
            if (!Uri.TryCreate(req.Target, UriKind.Absolute, out var uri) || uri.Scheme != "http")
            {
                HttpRequest.Respond(stream, 400, "Bad Request", "only absolute http URLs are passed on");
                return;
            }
            using (var target = new TcpClient())
            {
                try
                {
                    target.Connect(IPAddress.Loopback, uri.Port);
                }
                catch (SocketException e)
                {
                    HttpRequest.Respond(stream, 502, "Bad Gateway", e.Message);
                    return;
                }
                var ts = target.GetStream();
                var head = new StringBuilder($"{req.Method} {uri.PathAndQuery} HTTP/1.1\r\n");
                var dropped = new[] { "Proxy-Authorization", "Proxy-Connection", "Connection", "Keep-Alive", "Expect" };
                foreach (var header in req.Headers.Where(z => !dropped.Contains(z.Key, StringComparer.OrdinalIgnoreCase)))
                    head.Append($"{header.Key}: {header.Value}\r\n");
                head.Append("Connection: close\r\n\r\n");
                Program.Write(ts, head.ToString());
                ts.Write(req.Body, 0, req.Body.Length);
                ts.CopyTo(stream);
            }
        }
    }

    /// <summary>
    /// Over TLS: the autodiscover answer (the EWS URL on this server, or a redirection when one
    /// is configured) and the send request, each checked against the configured Basic
    /// credentials. A sent message goes to folder/&lt;id&gt;/ (the request and its attachments),
    /// and also to folder/Sent/&lt;id&gt;/ when a copy is to be saved.
    /// </summary>
    internal class ExchangeServer
    {
        private const string EwsPath = "/EWS/Exchange.asmx";
        private const string AutodiscoverPath = "/autodiscover/autodiscover.xml";
        private readonly string folder;
        private readonly string user;
        private readonly string password;
        private readonly string redirect;
        private readonly X509Certificate2 certificate = Program.LoadCertificate();
        private int count;

        public ExchangeServer(string folder, string user, string password, string redirect)
        {
            this.folder = Path.GetFullPath(folder);
            this.user = user;
            this.password = password;
            this.redirect = redirect;
            Directory.CreateDirectory(this.folder);
        }

        public void Handle(Stream stream)
        {
            using (var ssl = new SslStream(stream))
            {
                ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                var req = HttpRequest.Read(ssl);
                if (req == null) return;
                var path = req.Path;
                var isAutodiscover = path.EndsWith("/autodiscover.xml", StringComparison.OrdinalIgnoreCase);
                if (req.Method != "POST" || !isAutodiscover && !string.Equals(path, EwsPath, StringComparison.OrdinalIgnoreCase))
                {
                    HttpRequest.Respond(ssl, 404, "Not Found", $"no {req.Method} {path} here");
                    return;
                }
                if (redirect != null && string.Equals(path, AutodiscoverPath, StringComparison.OrdinalIgnoreCase))
                {
                    HttpRequest.Respond(ssl, 302, "Found", $"moved to {redirect}", $"Location: {redirect}");
                    return;
                }
                if (!Program.IsBasic(req["Authorization"], user, password))
                {
                    HttpRequest.Respond(ssl, 401, "Unauthorized", "wrong user or password", "WWW-Authenticate: Basic realm=\"stub exchange\"");
                    return;
                }
                XDocument doc;
                try
                {
                    doc = XDocument.Parse(Encoding.UTF8.GetString(req.Body));
                }
                catch (XmlException e)
                {
                    HttpRequest.Respond(ssl, 400, "Bad Request", e.Message);
                    return;
                }
                if (isAutodiscover)
                    autodiscover(ssl, req, doc);
                else
                    send(ssl, doc);
            }
        }

        private void autodiscover(Stream stream, HttpRequest req, XDocument doc)
        {
            var address = doc.Root?.Element("Request")?.Element("EMailAddress")?.Value;
            if (string.IsNullOrEmpty(address))
            {
                HttpRequest.Respond(stream, 400, "Bad Request", "no EMailAddress in the request");
                return;
            }
            // EwsUrl sits directly under Response here, whereas a real autodiscover answer nests
            // it inside Account and Protocol elements; the host comes from the request's Host
            // header, so the URL points back to whatever name the client used.
            var answer = new XElement("Autodiscover", new XElement("Response",
                new XElement("EMailAddress", address),
                new XElement("EwsUrl", $"https://{req["Host"]}{EwsPath}")));
            HttpRequest.Respond(stream, 200, "OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(answer.ToString()));
        }

        /// <summary>
        /// CreateItem is expected as the document root, in the form the stub client sends, rather
        /// than inside a SOAP envelope as Exchange Web Services uses; the reply carries its
        /// ResponseCode as an attribute in the same plain form.
        /// </summary>
        private void send(Stream stream, XDocument doc)
        {
            var disposition = doc.Root?.Attribute("MessageDisposition")?.Value;
            var message = doc.Root?.Element("Message");
            if (doc.Root?.Name != "CreateItem" || message == null || disposition != "SendOnly" && disposition != "SendAndSaveCopy")
            {
                HttpRequest.Respond(stream, 400, "Bad Request", "expected CreateItem with MessageDisposition SendOnly or SendAndSaveCopy and a Message");
                return;
            }
            if (!message.Elements("ToRecipients").Elements("Address").Any(z => z.Value.Contains("@")))
            {
                HttpRequest.Respond(stream, 400, "Bad Request", "the message has no recipient address");
                return;
            }
            var id = $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref count)}";
            store(Path.Combine(folder, id), doc);
            if (disposition == "SendAndSaveCopy")
                store(Path.Combine(folder, "Sent", id), doc);
            Console.WriteLine($"message {id} to {string.Join(", ", message.Elements("ToRecipients").Elements("Address").Select(z => z.Value))}");
            var answer = new XElement("CreateItemResponse", new XAttribute("ResponseCode", "NoError"), new XAttribute("ItemId", id));
            HttpRequest.Respond(stream, 200, "OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(answer.ToString()));
        }

        private static void store(string dir, XDocument doc)
        {
            Directory.CreateDirectory(dir);
            doc.Save(Path.Combine(dir, "message.xml"));
            foreach (var attachment in doc.Root.Element("Message").Elements("Attachments").Elements("FileAttachment"))
            {
                var name = Path.GetFileName((string)attachment.Attribute("Name") ?? "");
                File.WriteAllBytes(Path.Combine(dir, name == "" ? "attachment" : name), Convert.FromBase64String(attachment.Value));
            }
        }
    }
}
