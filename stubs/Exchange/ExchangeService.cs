// Replacement for the Exchange web-services client's ExchangeService: the service address, the
// credentials, autodiscovery and the request that sends a message, in a plain XML form of its own.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion
    {
        Exchange2010_SP2
    }

    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);

    public class ExchangeService
    {
        /// <summary>
        /// Environment variable with a host[:port] that autodiscovery connects to instead of the
        /// address's domain, so that a run can point it at a server on this machine.
        /// </summary>
        public const string AutodiscoverHostVariable = "EWS_AUTODISCOVER_HOST";

        private const int MaxRedirections = 10;

        public ExchangeService(ExchangeVersion requestedServerVersion, TimeZoneInfo timeZone)
        {
            RequestedServerVersion = requestedServerVersion;
            TimeZone = timeZone ?? TimeZoneInfo.Local;
        }

        public ExchangeVersion RequestedServerVersion { get; }

        public TimeZoneInfo TimeZone { get; }

        public ICredentials Credentials { get; set; }

        public Uri Url { get; set; }

        /// <summary>
        /// Asks the autodiscover endpoints of the address's domain for the service URL and sets Url.
        /// A redirection is followed only when the callback accepts its URL.
        /// </summary>
        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            var at = emailAddress?.LastIndexOf('@') ?? -1;
            if (at <= 0 || at == emailAddress.Length - 1)
                throw new ArgumentException($"'{emailAddress}' is not an e-mail address.", nameof(emailAddress));
            var domain = emailAddress.Substring(at + 1);
            var host = Environment.GetEnvironmentVariable(AutodiscoverHostVariable);
            // Only these two https addresses are tried, each followed through its redirections;
            // the library has further ways to find the service, such as a DNS SRV lookup.
            var endpoints = new[] { domain, "autodiscover." + domain }
                .Select(z => $"https://{(string.IsNullOrEmpty(host) ? z : host)}/autodiscover/autodiscover.xml")
                .Distinct();
            var request = new XElement("Autodiscover", new XElement("Request", new XElement("EMailAddress", emailAddress)));
            var lastError = "";
            foreach (var endpoint in endpoints)
            {
                var url = new Uri(endpoint);
                for (var hop = 0; url != null; hop++)
                {
                    if (hop > MaxRedirections)
                    {
                        lastError = "too many redirections";
                        break;
                    }
                    try
                    {
                        using (var response = Post(url, request))
                        {
                            var code = (int)response.StatusCode;
                            if (code == 301 || code == 302 || code == 307 || code == 308)
                            {
                                var location = new Uri(url, response.Headers[HttpResponseHeader.Location]).ToString();
                                if (validateRedirectionUrlCallback == null || !validateRedirectionUrlCallback(location))
                                {
                                    lastError = $"redirection to {location} refused";
                                    url = null;
                                }
                                else
                                    url = new Uri(location);
                                continue;
                            }
                            var ewsUrl = ReadXml(response).Root?.Element("Response")?.Element("EwsUrl")?.Value;
                            if (string.IsNullOrEmpty(ewsUrl))
                            {
                                lastError = $"{url} gave no service URL";
                                url = null;
                                continue;
                            }
                            Url = new Uri(ewsUrl);
                            return;
                        }
                    }
                    catch (WebException e)
                    {
                        lastError = $"{url}: {e.Message}";
                        url = null;
                    }
                }
            }
            // The library reports this failure as AutodiscoverLocalException rather than
            // InvalidOperationException.
            throw new InvalidOperationException($"The Autodiscover service couldn't be located for {emailAddress} ({lastError}).");
        }

        /// <summary>
        /// Posts the request to Url and returns the answer; an HTTP error becomes a WebException
        /// that carries the server's text.
        /// </summary>
        internal XDocument Execute(XElement request)
        {
            if (Url == null) throw new InvalidOperationException("The Url property of the ExchangeService must be set.");
            try
            {
                using (var response = Post(Url, request))
                    return ReadXml(response);
            }
            catch (WebException e) when (e.Response != null)
            {
                string text;
                using (var reader = new StreamReader(e.Response.GetResponseStream(), Encoding.UTF8))
                    text = reader.ReadToEnd().Trim();
                // HTTP errors stay WebExceptions here, while the library wraps them in
                // ServiceRequestException.
                throw new WebException(string.IsNullOrEmpty(text) ? e.Message : $"{e.Message} {text}", e, e.Status, null);
            }
        }

        private HttpWebResponse Post(Uri url, XElement request)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.AllowAutoRedirect = false;
            req.ContentType = "text/xml; charset=utf-8";
            // Basic credentials go out with the first request, unasked; the library instead hands
            // Credentials to the web request, which answers the server's challenge and can also
            // use NTLM or Negotiate.
            var credential = Credentials?.GetCredential(url, "Basic");
            if (credential != null)
            {
                var pair = Encoding.UTF8.GetBytes($"{credential.UserName}:{credential.Password}");
                req.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(pair);
            }
            var body = Encoding.UTF8.GetBytes(request.ToString(SaveOptions.DisableFormatting));
            req.ContentLength = body.Length;
            using (var stream = req.GetRequestStream())
                stream.Write(body, 0, body.Length);
            return (HttpWebResponse)req.GetResponse();
        }

        private static XDocument ReadXml(HttpWebResponse response)
        {
            using (var stream = response.GetResponseStream())
                return XDocument.Load(stream);
        }
    }
}
