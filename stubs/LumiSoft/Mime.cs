// Stand-in for LumiSoft.Net.Mime (Mime, MimeEntity, AddressList, MailboxAddress and the enums WriteEmail
// uses): a small entity tree; Mime.ToFile builds a MimeKit message from it and writes that.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MK = MimeKit;

namespace LumiSoft.Net.Mime
{
    public enum MediaType_enum { NotSpecified, Text_plain, Text_html, Application_octet_stream, Multipart_mixed }
    public enum ContentTransferEncoding_enum { NotSpecified, Base64, QuotedPrintable }
    public enum ContentDisposition_enum { NotSpecified, Attachment, Inline }

    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress) { }
        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName ?? "";
            EmailAddress = emailAddress ?? "";
        }
        public string DisplayName { get; private set; }
        public string EmailAddress { get; private set; }
    }

    public class AddressList : List<MailboxAddress> { }

    public class MimeEntityCollection : IEnumerable<MimeEntity>
    {
        private readonly List<MimeEntity> list = new List<MimeEntity>();
        public int Count { get { return list.Count; } }
        public MimeEntity Add()
        {
            var e = new MimeEntity();
            list.Add(e);
            return e;
        }
        public IEnumerator<MimeEntity> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class MimeEntity
    {
        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public MediaType_enum ContentType { get; set; }
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public byte[] Data { get; set; }
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();

        public string DataText
        {
            get { return Data == null ? "" : Encoding.UTF8.GetString(Data); }
            set { Data = Encoding.UTF8.GetBytes(value ?? ""); }
        }

        public void DataFromFile(string fileName) { Data = File.ReadAllBytes(fileName); }

        internal MK.MimeEntity ToMimeKit()
        {
            if (ContentType == MediaType_enum.Multipart_mixed || ChildEntities.Count > 0)
            {
                var multipart = new MK.Multipart("mixed");
                foreach (MimeEntity child in ChildEntities) multipart.Add(child.ToMimeKit());
                return multipart;
            }
            MK.MimePart part;
            if (ContentType == MediaType_enum.Application_octet_stream)
                part = new MK.MimePart("application", "octet-stream") { Content = new MK.MimeContent(new MemoryStream(Data ?? new byte[0])) };
            else
            {
                var text = new MK.TextPart(ContentType == MediaType_enum.Text_html ? "html" : "plain");
                text.SetText("utf-8", DataText);
                part = text;
            }
            if (ContentTransferEncoding == ContentTransferEncoding_enum.Base64) part.ContentTransferEncoding = MK.ContentEncoding.Base64;
            else if (ContentTransferEncoding == ContentTransferEncoding_enum.QuotedPrintable) part.ContentTransferEncoding = MK.ContentEncoding.QuotedPrintable;
            if (ContentDisposition != ContentDisposition_enum.NotSpecified)
                part.ContentDisposition = new MK.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment ? MK.ContentDisposition.Attachment : MK.ContentDisposition.Inline);
            if (!string.IsNullOrEmpty(ContentDisposition_FileName)) part.FileName = ContentDisposition_FileName;
            return part;
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; } = new MimeEntity();

        public void ToFile(string fileName)
        {
            var message = new MK.MimeMessage();
            AddAll(message.From, MainEntity.From);
            AddAll(message.To, MainEntity.To);
            AddAll(message.Cc, MainEntity.Cc);
            AddAll(message.Bcc, MainEntity.Bcc);
            if (MainEntity.Date != DateTime.MinValue) message.Date = MainEntity.Date;
            if (MainEntity.Subject != null) message.Subject = MainEntity.Subject;
            message.Body = MainEntity.ToMimeKit();
            message.WriteTo(fileName);
        }

        private static void AddAll(MK.InternetAddressList target, AddressList source)
        {
            if (source == null) return;
            foreach (MailboxAddress a in source)
            {
                MK.MailboxAddress m;
                try { m = new MK.MailboxAddress(a.DisplayName, a.EmailAddress); }
                catch (MK.ParseException)
                {
                    // Not a bare address: read it as "Name <address>", else keep the text as a name.
                    if (!MK.MailboxAddress.TryParse(a.EmailAddress, out m)) m = new MK.MailboxAddress(a.DisplayName == "" ? a.EmailAddress : a.DisplayName, "");
                    else if (a.DisplayName != "") m.Name = a.DisplayName;
                }
                target.Add(m);
            }
        }
    }
}
