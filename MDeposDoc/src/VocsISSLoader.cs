using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace MDeposDoc
{
    /// <summary>
    /// Загрузка справочников организаторов, их инструментов и участников с сервера ISS
    /// </summary>
    public class VocsISSLoader
    {
        /// <summary>
        /// Загружает справочники в фоне и заменяет ими списки настроек; onComplete получает успех и
        /// сообщение об ошибке. Когда прокси требует авторизации, у askCredentials спрашиваются
        /// пользователь и пароль, пока запрос не пройдёт или пользователь не откажется.
        /// </summary>
        public void Load(MDeposVocs voc, string url, Action<bool, string> onComplete, Func<(string user, string password, bool cancel)> askCredentials)
        {
            Task.Run(() =>
            {
                string error = null;
                try
                {
                    fill(voc, XDocument.Load(new MemoryStream(download(url, askCredentials))));
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                onComplete(error == null, error ?? "");
            });
        }

        private static byte[] download(string url, Func<(string user, string password, bool cancel)> askCredentials)
        {
            // The system proxy is used with the user's own credentials until it asks for others.
            ICredentials credentials = CredentialCache.DefaultCredentials;
            while (true)
            {
                using (var client = new WebClient())
                {
                    client.Proxy = WebRequest.GetSystemWebProxy();
                    client.Proxy.Credentials = credentials;
                    try
                    {
                        return client.DownloadData(url);
                    }
                    catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        var (user, password, cancel) = askCredentials();
                        if (cancel)
                            throw new OperationCanceledException("Прокси-сервер требует авторизации, ввод учётных данных отменён.");
                        credentials = new NetworkCredential(user, password);
                    }
                }
            }
        }

        /// <summary>
        /// Ответ ISS: document/data[@id]/rows/row, значения в атрибутах строк. Списки меняются только
        /// когда прочитаны все три блока.
        /// </summary>
        private static void fill(MDeposVocs voc, XDocument doc)
        {
            var secs = rows(doc, "secs");
            var organizers = rows(doc, "organizers").Select(z => new Organizer { FirmId = attr(z, "FIRMID"), FirmName = attr(z, "FIRMNAME") }).ToList();
            organizers.ForEach(o => o.Secs.AddRange(secs.Where(z => attr(z, "FIRMID") == o.FirmId).Select(z => new Sec { SecId = attr(z, "SECID") })));
            var members = rows(doc, "members").Select(z => new Member { FirmId = attr(z, "FIRMID"), FirmName = attr(z, "FIRMNAME") }).ToList();

            voc.Organizers.Clear();
            voc.Organizers.AddRange(organizers);
            voc.Members.Clear();
            voc.Members.AddRange(members);
        }

        private static XElement[] rows(XDocument doc, string id)
        {
            var data = doc.Root?.Elements("data").FirstOrDefault(z => (string)z.Attribute("id") == id);
            if (data == null)
                throw new InvalidDataException($"В ответе сервера нет справочника \"{id}\".");
            return data.Elements("rows").Elements("row").ToArray();
        }

        private static string attr(XElement row, string name)
        {
            return (string)row.Attribute(name) ?? throw new InvalidDataException($"В строке справочника нет поля {name}: {row}");
        }
    }
}
