// Replacement for the Exchange web-services client's EmailMessage: subject, recipients and file
// attachments, sent through the ExchangeService with or without a copy in Sent Items.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public class EmailMessage
    {
        private readonly ExchangeService service;

        public EmailMessage(ExchangeService service)
        {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
        }

        public string Subject { get; set; }

        public List<string> ToRecipients { get; } = new List<string>();

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public void Send()
        {
            send("SendOnly");
        }

        public void SendAndSaveCopy()
        {
            send("SendAndSaveCopy");
        }

        private void send(string disposition)
        {
            if (ToRecipients.Count == 0) throw new InvalidOperationException("The message has no recipients.");
            var request = new XElement("CreateItem",
                new XAttribute("MessageDisposition", disposition),
                new XAttribute("Version", service.RequestedServerVersion),
                new XAttribute("TimeZone", service.TimeZone.Id),
                new XElement("Message",
                    new XElement("Subject", Subject ?? ""),
                    new XElement("ToRecipients", ToRecipients.Select(z => new XElement("Address", z))),
                    new XElement("Attachments", Attachments.Select(z => new XElement("FileAttachment",
                        new XAttribute("Name", Path.GetFileName(z)),
                        Convert.ToBase64String(File.ReadAllBytes(z)))))));
            var answer = service.Execute(request);
            var code = answer.Root?.Attribute("ResponseCode")?.Value;
            // A response code other than NoError surfaces here as InvalidOperationException, where
            // the library throws ServiceResponseException.
            if (code != "NoError") throw new InvalidOperationException($"The message was not sent: {code ?? answer.ToString()}");
        }
    }

    /// <summary>
    /// AddFileAttachment returns nothing here, while the library's method returns the new
    /// FileAttachment.
    /// </summary>
    public class AttachmentCollection : List<string>
    {
        /// <summary>
        /// Adds the file by its path; it is read when the message is sent.
        /// </summary>
        public void AddFileAttachment(string fileName)
        {
            Add(fileName);
        }
    }
}
