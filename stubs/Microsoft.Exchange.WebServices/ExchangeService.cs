// Stand-in for the EWS managed API: the "server" mailbox is a local folder (BRAROVO_EWS_MAILBOX, else
// <temp>/brarovo-ews), one sub-folder per user; folders are directories, items .eml / key: value .txt files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1, Exchange2010_SP2, Exchange2013, Exchange2013_SP1 }
    public enum WellKnownFolderName { MsgFolderRoot, Inbox }
    public enum MapiPropertyType { Integer }
    public enum BodyType { HTML, Text }
    public enum FileAsMapping { SurnameCommaGivenName }
    public enum PhysicalAddressKey { Business, Home, Other }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum PhoneNumberKey { AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone, HomePhone2, Isdn, MobilePhone, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone }

    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    public class WebCredentials
    {
        public WebCredentials(string username, string password) { Username = username; Password = password; }
        public string Username { get; }
        public string Password { get; }
    }

    public class Mailbox
    {
        public Mailbox(string address) { Address = address; }
        public string Address { get; set; }
    }

    public class ExchangeService
    {
        public ExchangeService() : this(ExchangeVersion.Exchange2013_SP1) { }
        public ExchangeService(ExchangeVersion requestedServerVersion) { RequestedServerVersion = requestedServerVersion; }
        public ExchangeVersion RequestedServerVersion { get; }
        public Uri Url { get; set; }
        public WebCredentials Credentials { get; set; }
        public bool UseDefaultCredentials { get; set; }

        // The user's MsgFolderRoot directory; every call checks the sign-in as a server request would.
        internal string Root()
        {
            if (Url == null)
                throw new InvalidOperationException("The Url property on the ExchangeService object must be set.");
            if (Credentials == null || string.IsNullOrEmpty(Credentials.Username) || string.IsNullOrEmpty(Credentials.Password))
                throw new ServiceRequestException("The request failed. The user name and password must not be empty (401 Unauthorized).");
            string store = Environment.GetEnvironmentVariable("BRAROVO_EWS_MAILBOX");
            if (string.IsNullOrEmpty(store))
                store = Path.Combine(Path.GetTempPath(), "brarovo-ews");
            string root = Path.Combine(store, SafeName(Credentials.Username.ToLowerInvariant()));
            Directory.CreateDirectory(Path.Combine(root, "Inbox"));
            return root;
        }

        internal static string SafeName(string name)
        {
            char[] bad = Path.GetInvalidFileNameChars().Concat(new[] { '/', '\\' }).ToArray();
            string s = new string(name.Select(c => bad.Contains(c) ? '_' : c).ToArray());
            return s == "." || s == ".." ? "_" : s;
        }

        internal string PathOf(WellKnownFolderName name)
        {
            string root = Root();
            return name == WellKnownFolderName.Inbox ? Path.Combine(root, "Inbox") : root;
        }

        internal string PathOf(FolderId id)
        {
            Root();
            if (id == null || !Directory.Exists(id.Path))
                throw new ServiceRequestException("The specified folder could not be found in the store.");
            return id.Path;
        }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, FolderView view)
        {
            return List(PathOf(parentFolderName), view);
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            return List(PathOf(parentFolderId), view);
        }

        FindFoldersResults List(string dir, FolderView view)
        {
            var result = new FindFoldersResults();
            foreach (string d in Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal).Take(view.PageSize))
                result.Folders.Add(Folder.Load(this, d));
            return result;
        }
    }

    public class FolderView
    {
        public FolderView(int pageSize) { PageSize = pageSize; }
        public int PageSize { get; set; }
    }

    public class FolderId
    {
        internal FolderId(string path) { Path = path; }
        internal string Path { get; }
    }

    public class FindFoldersResults : IEnumerable<Folder>
    {
        public List<Folder> Folders { get; } = new List<Folder>();
        public IEnumerator<Folder> GetEnumerator() { return Folders.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Folder
    {
        const string Info = ".folder";
        readonly ExchangeService service;

        public Folder(ExchangeService service)
        {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
        }

        public string DisplayName { get; set; }
        public string FolderClass { get; set; }
        public FolderId Id { get; private set; }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            var f = Load(service, service.PathOf(name));
            f.DisplayName = name == WellKnownFolderName.Inbox ? "Inbox" : "Top of Information Store";
            return f;
        }

        // A directory's name and class come from its .folder file (key: value lines) when present.
        internal static Folder Load(ExchangeService service, string dir)
        {
            var f = new Folder(service) { DisplayName = System.IO.Path.GetFileName(dir), Id = new FolderId(dir) };
            string info = System.IO.Path.Combine(dir, Info);
            if (File.Exists(info))
                foreach (string line in File.ReadAllLines(info))
                {
                    int i = line.IndexOf(": ", StringComparison.Ordinal);
                    if (i < 0) continue;
                    string v = Item.Unescape(line.Substring(i + 2));
                    if (line.StartsWith("DisplayName:")) f.DisplayName = v;
                    else if (line.StartsWith("FolderClass:")) f.FolderClass = v;
                }
            return f;
        }

        public void Save(FolderId parentFolderId)
        {
            string parent = service.PathOf(parentFolderId);
            if (string.IsNullOrEmpty(DisplayName))
                throw new ServiceRequestException("The folder display name must not be empty.");
            string dir = System.IO.Path.Combine(parent, ExchangeService.SafeName(DisplayName));
            if (Directory.Exists(dir))
                throw new ServiceRequestException("A folder with the specified name already exists.");
            Directory.CreateDirectory(dir);
            var lines = new List<string> { "DisplayName: " + Item.Escape(DisplayName) };
            if (FolderClass != null)
                lines.Add("FolderClass: " + Item.Escape(FolderClass));
            File.WriteAllLines(System.IO.Path.Combine(dir, Info), lines, new UTF8Encoding(false));
            Id = new FolderId(dir);
        }
    }

    interface IPropertyLines
    {
        void Write(string key, List<string> lines);
    }

    public class MimeContent
    {
        public MimeContent(string characterSet, byte[] content) { CharacterSet = characterSet; Content = content; }
        public string CharacterSet { get; set; }
        public byte[] Content { get; set; }
    }

    public class ExtendedPropertyDefinition
    {
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { Tag = tag; MapiType = mapiType; }
        public int Tag { get; }
        public MapiPropertyType MapiType { get; }
    }

    public class MessageBody : IPropertyLines
    {
        public MessageBody(BodyType bodyType, string text) { BodyType = bodyType; Text = text; }
        public BodyType BodyType { get; set; }
        public string Text { get; set; }
        public static implicit operator MessageBody(string text) { return text == null ? null : new MessageBody(BodyType.Text, text); }
        void IPropertyLines.Write(string key, List<string> lines)
        {
            lines.Add(key + ": " + Item.Escape(Text));
            lines.Add(key + ".BodyType: " + BodyType);
        }
    }

    public class EmailAddress : IPropertyLines
    {
        public string Name { get; set; }
        public string Address { get; set; }
        void IPropertyLines.Write(string key, List<string> lines)
        {
            if (Name != null) lines.Add(key + ".Name: " + Item.Escape(Name));
            if (Address != null) lines.Add(key + ".Address: " + Item.Escape(Address));
        }
    }

    public class PhysicalAddressEntry : IPropertyLines
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CountryOrRegion { get; set; }
        public string PostalCode { get; set; }
        void IPropertyLines.Write(string key, List<string> lines)
        {
            foreach (var p in new[] { ("Street", Street), ("City", City), ("State", State), ("CountryOrRegion", CountryOrRegion), ("PostalCode", PostalCode) })
                if (p.Item2 != null) lines.Add(key + "." + p.Item1 + ": " + Item.Escape(p.Item2));
        }
    }

    public class DictionaryProperty<TKey, TEntry> : IPropertyLines
    {
        readonly SortedDictionary<TKey, TEntry> entries = new SortedDictionary<TKey, TEntry>();
        public TEntry this[TKey key]
        {
            get { return entries[key]; }
            set { entries[key] = value; }
        }
        void IPropertyLines.Write(string key, List<string> lines)
        {
            foreach (var e in entries)
                Item.WriteValue(key + "." + e.Key, e.Value, lines);
        }
    }

    public class AttachmentCollection : IPropertyLines
    {
        readonly List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>>();
        public int Count { get { return files.Count; } }
        public void AddFileAttachment(string name, byte[] content)
        {
            files.Add(new KeyValuePair<string, byte[]>(name, content ?? new byte[0]));
        }
        void IPropertyLines.Write(string key, List<string> lines)
        {
            for (int i = 0; i < files.Count; i++)
            {
                lines.Add(key + "." + (i + 1) + ".Name: " + Item.Escape(files[i].Key));
                lines.Add(key + "." + (i + 1) + ".Content: " + Convert.ToBase64String(files[i].Value));
            }
        }
    }

    // Properties the code sets are kept in order and written as "key: value" lines on Save, then the parts.
    public abstract class Item
    {
        readonly OrderedDictionary props = new OrderedDictionary();
        internal readonly List<KeyValuePair<string, object>> Parts = new List<KeyValuePair<string, object>>();
        readonly ExchangeService service;

        protected Item(ExchangeService service, string itemClass)
        {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
            ItemClass = itemClass;
            Attachments = new AttachmentCollection();
            Parts.Add(new KeyValuePair<string, object>(nameof(Attachments), Attachments));
        }

        protected T Get<T>([CallerMemberName] string key = null) { return props.Contains(key) ? (T)props[key] : default(T); }
        protected void Set(object value, [CallerMemberName] string key = null)
        {
            if (value == null) props.Remove(key); else props[key] = value;
        }

        public string ItemClass { get { return Get<string>(); } set { Set(value); } }
        public string Subject { get { return Get<string>(); } set { Set(value); } }
        public MessageBody Body { get { return Get<MessageBody>(); } set { Set(value); } }
        public AttachmentCollection Attachments { get; }

        public void SetExtendedProperty(ExtendedPropertyDefinition definition, object value)
        {
            Set(value, "ExtendedProperty.0x" + definition.Tag.ToString("X4") + "." + definition.MapiType);
        }

        internal static string Escape(string s)
        {
            return s == null ? "" : s.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        internal static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 'r' ? '\r' : c == 'n' ? '\n' : c;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        internal static void WriteValue(string key, object value, List<string> lines)
        {
            if (value is IPropertyLines p)
                p.Write(key, lines);
            else if (value is DateTime d)
                lines.Add(key + ": " + d.ToString("o", CultureInfo.InvariantCulture));
            else
                lines.Add(key + ": " + Escape(Convert.ToString(value, CultureInfo.InvariantCulture)));
        }

        protected virtual byte[] Content(out string extension)
        {
            var lines = new List<string>();
            foreach (DictionaryEntry e in props)
                WriteValue((string)e.Key, e.Value, lines);
            foreach (var p in Parts)
                WriteValue(p.Key, p.Value, lines);
            extension = ".txt";
            return new UTF8Encoding(false).GetBytes(string.Join("\n", lines) + "\n");
        }

        // Writes the item under a fresh unique file name in the folder's directory.
        public void Save(FolderId parentFolderId)
        {
            string dir = service.PathOf(parentFolderId);
            byte[] data = Content(out string ext);
            while (true)
            {
                string file = Path.Combine(dir, GetType().Name + "-" + Guid.NewGuid().ToString("N") + ext);
                try
                {
                    using (var fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write))
                        fs.Write(data, 0, data.Length);
                    return;
                }
                catch (IOException) when (File.Exists(file))
                {
                }
            }
        }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service, "IPM.Note") { }
        public MimeContent MimeContent { get; set; }

        // With MIME content the message is stored as that .eml, the properties the code set (such as
        // the read flag 0x0E07) on top as X-EWS- header lines; otherwise as its properties.
        protected override byte[] Content(out string extension)
        {
            if (MimeContent?.Content == null)
                return base.Content(out extension);
            byte[] mime = MimeContent.Content;
            int lf = Array.IndexOf(mime, (byte)'\n');
            string nl = lf > 0 && mime[lf - 1] == '\r' ? "\r\n" : "\n";
            string props = Encoding.UTF8.GetString(base.Content(out extension)).TrimEnd('\n');
            byte[] head = Encoding.UTF8.GetBytes(string.Concat(props.Split('\n').Select(l => "X-EWS-" + l + nl)));
            extension = ".eml";
            return head.Concat(mime).ToArray();
        }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service, "IPM.Contact")
        {
            Parts.Add(new KeyValuePair<string, object>(nameof(PhysicalAddresses), PhysicalAddresses));
            Parts.Add(new KeyValuePair<string, object>(nameof(EmailAddresses), EmailAddresses));
            Parts.Add(new KeyValuePair<string, object>(nameof(PhoneNumbers), PhoneNumbers));
        }

        public string DisplayName { get { return Get<string>(); } set { Set(value); } }
        public string GivenName { get { return Get<string>(); } set { Set(value); } }
        public string MiddleName { get { return Get<string>(); } set { Set(value); } }
        public string Surname { get { return Get<string>(); } set { Set(value); } }
        public string Initials { get { return Get<string>(); } set { Set(value); } }
        public string NickName { get { return Get<string>(); } set { Set(value); } }
        public FileAsMapping? FileAsMapping { get { return Get<FileAsMapping?>(); } set { Set(value); } }
        public string CompanyName { get { return Get<string>(); } set { Set(value); } }
        public string Department { get { return Get<string>(); } set { Set(value); } }
        public string Manager { get { return Get<string>(); } set { Set(value); } }
        public string OfficeLocation { get { return Get<string>(); } set { Set(value); } }
        public string Profession { get { return Get<string>(); } set { Set(value); } }
        public string JobTitle { get { return Get<string>(); } set { Set(value); } }
        public string AssistantName { get { return Get<string>(); } set { Set(value); } }
        public string BusinessHomePage { get { return Get<string>(); } set { Set(value); } }
        public string SpouseName { get { return Get<string>(); } set { Set(value); } }
        public DictionaryProperty<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses { get; } = new DictionaryProperty<PhysicalAddressKey, PhysicalAddressEntry>();
        public DictionaryProperty<EmailAddressKey, EmailAddress> EmailAddresses { get; } = new DictionaryProperty<EmailAddressKey, EmailAddress>();
        public DictionaryProperty<PhoneNumberKey, string> PhoneNumbers { get; } = new DictionaryProperty<PhoneNumberKey, string>();
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service, "IPM.Appointment") { }
        public DateTime Start { get { return Get<DateTime>(); } set { Set(value); } }
        public DateTime End { get { return Get<DateTime>(); } set { Set(value); } }
        public string Location { get { return Get<string>(); } set { Set(value); } }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service, "IPM.Task") { }
        public DateTime? StartDate { get { return Get<DateTime?>(); } set { Set(value); } }
        public DateTime? DueDate { get { return Get<DateTime?>(); } set { Set(value); } }
    }
}
