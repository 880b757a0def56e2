// Stand-in for Aspose.Email's save options and MailMessage (paid library, not used); MailMessage wraps a MimeKit message.
using MimeKit;

namespace Aspose.Email
{
    public enum MailMessageSaveType
    {
        EmlFormat,
        EmlxFormat,
        HtmlFormat,
        MHtmlFormat
    }

    public class SaveOptions
    {
        internal MailMessageSaveType Type { get; }

        private SaveOptions(MailMessageSaveType type)
        {
            Type = type;
        }

        public static SaveOptions DefaultEml => new SaveOptions(MailMessageSaveType.EmlFormat);

        public static SaveOptions CreateSaveOptions(MailMessageSaveType type) => new SaveOptions(type);
    }

    public class MailMessage
    {
        internal MimeMessage Mime { get; }

        private MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        /// <summary>
        /// Reads the file only as MIME text through MimeKit. The Aspose.Email MailMessage.Load also
        /// accepts MSG and other formats.
        /// </summary>
        public static MailMessage Load(string path) => new MailMessage(MimeMessage.Load(path));
    }
}
