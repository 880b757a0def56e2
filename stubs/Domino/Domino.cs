// Stand-in for the Lotus Notes COM interop (Domino.*): databases are kept as folders and documents as
// text files (one per document, its items and MIME parts), with embedded objects copied beside it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Domino
{
    public enum ACLLEVEL { ACLLEVEL_NOACCESS, ACLLEVEL_DEPOSITOR, ACLLEVEL_READER, ACLLEVEL_AUTHOR, ACLLEVEL_EDITOR, ACLLEVEL_DESIGNER, ACLLEVEL_MANAGER }
    public enum EOL_TYPE { EOL_ANY }
    public enum MIME_ENCODING { ENC_NONE }
    public enum EMBED_TYPE { EMBED_ATTACHMENT }

    public class NotesSessionClass
    {
        /// <summary>
        /// The value is kept but never read. In Notes it decides whether MIME items are converted
        /// to rich text.
        /// </summary>
        public bool ConvertMime { get; set; }
        /// <summary>
        /// Gives the Windows account name, not the Notes user name taken from the ID file.
        /// </summary>
        public string UserName { get { return Environment.UserName; } }
        /// <summary>
        /// The password is ignored and nothing is checked. A Notes session opens the user's ID with
        /// it and fails when the password is wrong.
        /// </summary>
        public void Initialize(string password) { }
        public NotesDbDirectory GetDbDirectory(string server) { return new NotesDbDirectory(); }
        public NotesStream CreateStream() { return new NotesStream(); }
    }

    public class NotesDbDirectory
    {
        // The local data directory; a name that is not rooted is taken relative to it (Path.Combine keeps a rooted one).
        internal static readonly string DataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Notes", "Data");

        /// <summary>
        /// Server and failover are ignored, and no check is made that the database exists. A
        /// missing database still gives a usable object, whereas Domino raises an error for a
        /// database it cannot open.
        /// </summary>
        public NotesDatabase OpenDatabase(string dbFile, bool failover)
        {
            return new NotesDatabase(Path.Combine(DataDirectory, dbFile));
        }
    }

    public class NotesDatabase
    {
        private string title = "";
        private readonly List<string> acl = new List<string>();
        private int nextId;

        internal NotesDatabase(string path) { FilePath = path; }

        public string FilePath { get; private set; }

        public string Title { get { return title; } set { title = value ?? ""; WriteInfo(); } }

        public NotesDatabase CreateFromTemplate(string server, string dbFile, bool inherit, int maxSize)
        {
            var db = new NotesDatabase(Path.Combine(NotesDbDirectory.DataDirectory, dbFile));
            Directory.CreateDirectory(db.FilePath);
            db.title = title;
            db.WriteInfo();
            return db;
        }

        /// <summary>
        /// Each call appends another entry, so granting the same name twice lists it twice in
        /// database.txt. Notes GrantAccess instead changes the level of an entry that already
        /// exists.
        /// </summary>
        public void GrantAccess(string name, ACLLEVEL level)
        {
            acl.Add(name + "=" + level);
            WriteInfo();
        }

        public void EnableFolder(string folderName) { Directory.CreateDirectory(FolderPath(folderName)); }

        public NotesDocument CreateDocument()
        {
            lock (this) return new NotesDocument(this, (++nextId).ToString("D6", CultureInfo.InvariantCulture));
        }

        internal string FolderPath(string folderName)
        {
            string path = FilePath;
            foreach (string part in (folderName ?? "").Split('\\', '/'))
            {
                string p = part;
                foreach (char c in Path.GetInvalidFileNameChars()) p = p.Replace(c, '_');
                if (p.Trim('.', ' ') != "") path = Path.Combine(path, p);
            }
            return path;
        }

        private void WriteInfo()
        {
            if (Directory.Exists(FilePath))
                File.WriteAllText(Path.Combine(FilePath, "database.txt"), "Title: " + title + Environment.NewLine + "ACL: " + string.Join("; ", acl) + Environment.NewLine);
        }
    }

    public class NotesDocument
    {
        private readonly NotesDatabase db;
        private readonly string id;
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();
        private readonly List<NotesMIMEEntity> mimeEntities = new List<NotesMIMEEntity>();
        internal readonly List<KeyValuePair<string, byte[]>> Embedded = new List<KeyValuePair<string, byte[]>>();
        private string directory;
        private bool saved;

        internal NotesDocument(NotesDatabase db, string id) { this.db = db; this.id = id; directory = db.FilePath; }

        public void ReplaceItemValue(string itemName, object value)
        {
            items.RemoveAll(i => string.Equals(i.Key, itemName, StringComparison.OrdinalIgnoreCase));
            items.Add(new KeyValuePair<string, object>(itemName, value));
        }

        public void AppendItemValue(string itemName, object value) { items.Add(new KeyValuePair<string, object>(itemName, value)); }

        public object GetItemValue(string itemName)
        {
            var values = new List<object>();
            foreach (var i in items)
                if (string.Equals(i.Key, itemName, StringComparison.OrdinalIgnoreCase)) values.Add(i.Value);
            return values.ToArray();
        }

        public NotesMIMEEntity CreateMIMEEntity(string itemName)
        {
            var entity = new NotesMIMEEntity(itemName);
            mimeEntities.Add(entity);
            return entity;
        }

        public NotesRichTextItem CreateRichTextItem(string itemName)
        {
            var item = new NotesRichTextItem(this);
            items.Add(new KeyValuePair<string, object>(itemName, item));
            return item;
        }

        // No form design and no mail router exist here: computing and sending leave the document as it is.
        public void ComputeWithForm(bool doDataTypes, bool raiseError) { }
        public void Send(bool attachForm, ref object recipients) { }

        public void Save(bool force, bool createResponse, bool markRead)
        {
            Directory.CreateDirectory(directory);
            var sb = new StringBuilder();
            foreach (var i in items) sb.Append(i.Key).Append(": ").Append(Format(i.Value)).Append("\r\n");
            foreach (NotesMIMEEntity m in mimeEntities) m.WriteTo(sb);
            File.WriteAllText(Path.Combine(directory, id + ".txt"), sb.ToString());
            foreach (var e in Embedded) File.WriteAllBytes(Path.Combine(directory, id + "_" + e.Key), e.Value);
            saved = true;
        }

        /// <summary>
        /// Moving the files takes the document out of the folder it was in. A Notes document can
        /// sit in several folders at once, and PutInFolder only adds it to one more.
        /// </summary>
        public void PutInFolder(string folderName, bool createOnFail)
        {
            string target = db.FolderPath(folderName);
            if (target == directory) return;
            if (!Directory.Exists(target))
            {
                if (!createOnFail) throw new DirectoryNotFoundException(folderName);
                Directory.CreateDirectory(target);
            }
            string old = directory;
            directory = target;
            if (!saved) return;
            Save(true, false, false);
            File.Delete(Path.Combine(old, id + ".txt"));
            foreach (var e in Embedded) File.Delete(Path.Combine(old, id + "_" + e.Key));
        }

        private static string Format(object value)
        {
            if (value == null) return "";
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is NotesRichTextItem) return ((NotesRichTextItem)value).Text;
            if (value is IEnumerable && !(value is string))
            {
                var parts = new List<string>();
                foreach (object o in (IEnumerable)value) parts.Add(Format(o));
                return string.Join("; ", parts);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("\r\n", "\n").Replace("\n", "\r\n ");
        }
    }

    public class NotesRichTextItem
    {
        private readonly NotesDocument doc;
        private readonly List<string> names = new List<string>();

        internal NotesRichTextItem(NotesDocument doc) { this.doc = doc; }

        internal string Text { get { return string.Join("; ", names); } }

        public void EmbedObject(EMBED_TYPE type, string className, string source, string name)
        {
            string fileName = Path.GetFileName(source);
            doc.Embedded.Add(new KeyValuePair<string, byte[]>(fileName, File.ReadAllBytes(source)));
            names.Add(fileName);
        }
    }

    public class NotesStream
    {
        private readonly StringBuilder text = new StringBuilder();

        internal string Text { get { return text.ToString(); } }

        public void WriteText(string value, EOL_TYPE eol)
        {
            text.Append(value);
        }

        public void Close() { }
    }

    public class NotesMIMEHeader
    {
        internal NotesMIMEHeader(string name) { Name = name; Value = ""; }
        internal string Name { get; private set; }
        internal string Value { get; private set; }

        public bool SetHeaderVal(string value)
        {
            Value = value ?? "";
            return true;
        }
    }

    public class NotesMIMEEntity
    {
        private readonly string itemName;
        private readonly List<NotesMIMEHeader> headers = new List<NotesMIMEHeader>();
        private string contentType = "text/plain";
        private string content = "";

        internal NotesMIMEEntity(string itemName) { this.itemName = itemName; }

        public NotesMIMEHeader CreateHeader(string headerName)
        {
            var h = new NotesMIMEHeader(headerName);
            headers.Add(h);
            return h;
        }

        public void SetContentFromText(NotesStream stream, string contentType, MIME_ENCODING encoding)
        {
            this.contentType = contentType;
            content = stream.Text;
        }

        internal void WriteTo(StringBuilder sb)
        {
            sb.Append("\r\n--- MIME ").Append(itemName).Append(" ---\r\n");
            foreach (NotesMIMEHeader h in headers) sb.Append(h.Name).Append(": ").Append(h.Value).Append("\r\n");
            sb.Append("Content-Type: ").Append(contentType).Append("\r\n\r\n").Append(content).Append("\r\n");
        }
    }
}
