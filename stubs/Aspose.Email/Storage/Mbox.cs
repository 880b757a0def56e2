// Stand-in for Aspose.Email.Storage.Mbox (paid library, not used): writes mboxrd files, each message
// written by MimeKit after a "From " line, with lines matching ">*From " quoted by one more '>'.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxStorageWriter : IDisposable
    {
        private readonly Stream stream;

        public MboxStorageWriter(string path, bool append)
        {
            stream = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        public void WriteMessage(MailMessage message)
        {
            MimeMessage mime = message.Mime;
            MailboxAddress sender = mime.From.Mailboxes.FirstOrDefault();
            DateTime date = (mime.Date == DateTimeOffset.MinValue ? DateTimeOffset.Now : mime.Date).UtcDateTime;
            string from = "From " + (string.IsNullOrEmpty(sender?.Address) ? "MAILER-DAEMON" : sender.Address) + " "
                + date.ToString("ddd MMM ", System.Globalization.CultureInfo.InvariantCulture) + date.Day.ToString().PadLeft(2)
                + date.ToString(" HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\n";
            byte[] head = Encoding.ASCII.GetBytes(from);
            stream.Write(head, 0, head.Length);
            var options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Unix;
            byte[] data;
            using (var s = new MemoryStream())
            {
                mime.WriteTo(options, s);
                data = s.ToArray();
            }
            for (int start = 0; start < data.Length;)
            {
                int end = Array.IndexOf(data, (byte)'\n', start);
                end = end < 0 ? data.Length : end + 1;
                int i = start;
                while (i < end && data[i] == '>')
                    i++;
                if (end - i >= 5 && Encoding.ASCII.GetString(data, i, 5) == "From ")
                    stream.WriteByte((byte)'>');
                stream.Write(data, start, end - start);
                start = end;
            }
            if (data.Length > 0 && data[data.Length - 1] != '\n')
                stream.WriteByte((byte)'\n');
            stream.WriteByte((byte)'\n');
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }

    public class MboxrdStorageWriter : MboxStorageWriter
    {
        public MboxrdStorageWriter(string path, bool append) : base(path, append)
        {
        }
    }
}
