// Stand-in for Aspose.Email.Mapi's message, calendar, task and note (paid library, not used):
// saves .eml/.emlx/.html/.mhtml through MimeKit, .msg through MsgKit, .ics as plain text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Aspose.Email.Calendar;
using MimeKit;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType
    {
        MAPI_TO,
        MAPI_CC,
        MAPI_BCC
    }

    public enum BodyContentType
    {
        PlainText,
        Html,
        Rtf
    }

    public class MapiRecipient
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string emailAddress, string displayName, MapiRecipientType recipientType)
        {
            Add(new MapiRecipient { EmailAddress = emailAddress, DisplayName = displayName, RecipientType = recipientType });
        }
    }

    public class MapiAttachment
    {
        public string FileName { get; set; }
        public byte[] BinaryData { get; set; }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string fileName, byte[] data)
        {
            Add(new MapiAttachment { FileName = fileName, BinaryData = data });
        }
    }

    public class MapiMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string BodyHtml { get; set; }
        public string BodyRtf { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime DeliveryTime { get; set; }
        public string MessageClass { get; set; } = "IPM.Note";
        public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        public BodyContentType BodyType =>
            !string.IsNullOrEmpty(BodyHtml) ? BodyContentType.Html
            : string.IsNullOrEmpty(Body) && !string.IsNullOrEmpty(BodyRtf) ? BodyContentType.Rtf
            : BodyContentType.PlainText;

        // Contacts, calendars, tasks and notes are MapiMessage subclasses; a plain message stays itself,
        // so casting it to one of them throws.
        public MapiMessage ToMapiMessageItem() => this;

        /// <summary>
        /// The message goes through MsgKit, and BodyRtf is never passed to it. A message whose only
        /// body is RTF is therefore saved with an empty body, whereas the Aspose.Email MapiMessage
        /// keeps its RTF body in the .msg.
        /// </summary>
        public void Save(string path)
        {
            using (var msg = new MsgKit.Email(new MsgKit.Sender(SenderEmailAddress ?? "", SenderName ?? ""), Subject ?? ""))
            {
                foreach (MapiRecipient r in Recipients)
                {
                    if (r.RecipientType == MapiRecipientType.MAPI_CC)
                        msg.Recipients.AddCc(r.EmailAddress ?? "", r.DisplayName ?? "");
                    else if (r.RecipientType == MapiRecipientType.MAPI_BCC)
                        msg.Recipients.AddBcc(r.EmailAddress ?? "", r.DisplayName ?? "");
                    else
                        msg.Recipients.AddTo(r.EmailAddress ?? "", r.DisplayName ?? "");
                }
                msg.BodyText = Body;
                msg.BodyHtml = BodyHtml;
                if (DeliveryTime != default(DateTime))
                {
                    msg.SentOn = DeliveryTime;
                    msg.ReceivedOn = DeliveryTime;
                }
                foreach (MapiAttachment a in Attachments)
                    msg.Attachments.Add(new MemoryStream(a.BinaryData ?? new byte[0]), AttachmentName(a));
                msg.Save(path);
            }
        }

        public void Save(string path, SaveOptions options)
        {
            switch (options.Type)
            {
                case MailMessageSaveType.HtmlFormat:
                    File.WriteAllText(path, HtmlText(), Encoding.UTF8);
                    break;
                // Writes only the byte-count line and the MIME bytes. The property-list trailer
                // that emlx files normally end with is left out.
                case MailMessageSaveType.EmlxFormat:
                    byte[] eml = MimeBytes(false);
                    using (var f = File.Create(path))
                    {
                        byte[] head = Encoding.ASCII.GetBytes(eml.Length + "\n");
                        f.Write(head, 0, head.Length);
                        f.Write(eml, 0, eml.Length);
                    }
                    break;
                default:
                    File.WriteAllBytes(path, MimeBytes(options.Type == MailMessageSaveType.MHtmlFormat));
                    break;
            }
        }

        private static string AttachmentName(MapiAttachment a) => string.IsNullOrEmpty(a.FileName) ? "attachment" : a.FileName;

        private string HtmlText() =>
            !string.IsNullOrEmpty(BodyHtml) ? BodyHtml : "<html><body><pre>" + WebUtility.HtmlEncode(Body ?? "") + "</pre></body></html>";

        // An address MimeKit cannot take as it stands is parsed as a whole mailbox, else kept as display text.
        private static MailboxAddress Mailbox(string name, string address)
        {
            try
            {
                return new MailboxAddress(name ?? "", address ?? "");
            }
            catch (ParseException)
            {
                return MailboxAddress.TryParse(address, out MailboxAddress parsed) ? parsed : new MailboxAddress(string.IsNullOrEmpty(name) ? address : name, "");
            }
        }

        private byte[] MimeBytes(bool related)
        {
            var m = new MimeMessage();
            if (!string.IsNullOrEmpty(SenderEmailAddress) || !string.IsNullOrEmpty(SenderName))
                m.From.Add(Mailbox(SenderName, SenderEmailAddress));
            foreach (MapiRecipient r in Recipients)
            {
                InternetAddressList list = r.RecipientType == MapiRecipientType.MAPI_CC ? m.Cc
                    : r.RecipientType == MapiRecipientType.MAPI_BCC ? m.Bcc : m.To;
                list.Add(Mailbox(r.DisplayName, r.EmailAddress));
            }
            m.Subject = Subject ?? "";
            if (DeliveryTime != default(DateTime))
                m.Date = DeliveryTime;
            if (related)
            {
                var body = new MultipartRelated();
                body.Add(new TextPart("html") { Text = HtmlText() });
                foreach (MapiAttachment a in Attachments)
                {
                    string name = AttachmentName(a);
                    body.Add(new MimePart(MimeTypes.GetMimeType(name))
                    {
                        Content = new MimeContent(new MemoryStream(a.BinaryData ?? new byte[0])),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        ContentLocation = new Uri(name, UriKind.Relative)
                    });
                }
                m.Body = body;
            }
            else
            {
                var builder = new BodyBuilder { TextBody = Body, HtmlBody = BodyHtml };
                foreach (MapiAttachment a in Attachments)
                    builder.Attachments.Add(AttachmentName(a), a.BinaryData ?? new byte[0]);
                m.Body = builder.ToMessageBody();
            }
            using (var s = new MemoryStream())
            {
                m.WriteTo(s);
                return s.ToArray();
            }
        }
    }

    public class MapiCalendar : MapiMessage
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Location { get; set; }

        public MapiCalendar()
        {
            MessageClass = "IPM.Appointment";
        }

        /// <summary>
        /// The format argument is not read, and every call writes the same text. The UID comes from
        /// a new Guid each time, so saving the same item twice gives two events that do not match.
        /// </summary>
        public void Save(string path, AppointmentSaveFormat format)
        {
            var t = new MapiTextWriter("VCALENDAR");
            t.Line("VERSION", "2.0", false);
            t.Line("PRODID", "-//BRAROVO//OLM export//EN", false);
            t.Line("BEGIN", "VEVENT", false);
            t.Line("UID", Guid.NewGuid().ToString(), false);
            t.Line("DTSTAMP", IcsDate(DateTime.UtcNow), false);
            t.Line("DTSTART", IcsDate(StartDate), false);
            t.Line("DTEND", IcsDate(EndDate), false);
            t.Line("SUMMARY", Subject);
            t.Line("LOCATION", Location);
            t.Line("DESCRIPTION", Body);
            if (!string.IsNullOrEmpty(SenderEmailAddress))
                t.Line("ORGANIZER;CN=" + MapiTextWriter.Quote(SenderName), "mailto:" + SenderEmailAddress, false);
            foreach (MapiRecipient r in Recipients)
                t.Line("ATTENDEE;CN=" + MapiTextWriter.Quote(r.DisplayName), "mailto:" + r.EmailAddress, false);
            t.Line("END", "VEVENT", false);
            t.Save(path);
        }

        private static string IcsDate(DateTime d) =>
            d.Kind == DateTimeKind.Unspecified ? d.ToString("yyyyMMdd'T'HHmmss") : d.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");
    }

    public class MapiTask : MapiMessage
    {
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }

        public MapiTask()
        {
            MessageClass = "IPM.Task";
        }
    }

    public class MapiNote : MapiMessage
    {
        public MapiNote()
        {
            MessageClass = "IPM.StickyNote";
        }
    }

    // Writes RFC 5545 / RFC 2426 style text: escaped values, lines folded at 75 characters, CRLF endings.
    internal class MapiTextWriter
    {
        private readonly StringBuilder text = new StringBuilder();
        private readonly string kind;

        public MapiTextWriter(string kind)
        {
            this.kind = kind;
            Line("BEGIN", kind, false);
        }

        public static string Escape(string value) =>
            value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");

        public static string Quote(string value) => "\"" + (value ?? "").Replace("\"", "") + "\"";

        public void Line(string name, string value, bool escape = true)
        {
            if (string.IsNullOrEmpty(value))
                return;
            string line = name + ":" + (escape ? Escape(value) : value);
            for (int pos = 0, take = 75; pos < line.Length; pos += take, take = 74)
                text.Append(pos == 0 ? "" : " ").Append(line, pos, Math.Min(take, line.Length - pos)).Append("\r\n");
        }

        public void Save(string path)
        {
            Line("END", kind, false);
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }
    }
}
