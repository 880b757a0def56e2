/*
 * Creates or opens a PST mail store and writes single messages as MIME files for the SaveData
 * form. CreatePST sets _personalStorage, which CreateFolders and AddFolder then walk one path
 * segment at a time from the root folder, adding any segment that is missing; ReleaseStore
 * disposes it. CreatePST must therefore run before either folder method. WriteEmail builds a
 * multipart MIME message from delimited address, attachment and body strings and saves it, while
 * ByteArrayToFile and ConvertToHtml move raw data to and from disk. Many steps swallow exceptions
 * and carry on, so failures show up as missing folders, addresses or parts rather than as thrown
 * errors.
 */
using System;
using System.IO;
using System.Text;
using Aspose.Email.Storage.Pst;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using LumiSoft.Net.Mime;

namespace BRAROVO
{

    public partial class SaveData : Form
    {
        /// <summary>
        /// Read by CreatePST, but both of its branches assign the same value, so its state does not
        /// change the store name.
        /// </summary>
        private CheckBox chkSaveDataAsEml;
        /// <summary>
        /// Store opened or created by CreatePST and shared by the folder methods; ReleaseStore
        /// disposes it but does not clear the field, so CreatePST has to run again before the store
        /// is used after a release.
        /// </summary>
        private PersonalStorage _personalStorage;
        /// <summary>
        /// Last folder resolved by CreateFolders; when a later call fails before reaching its own
        /// assignment, this earlier value is what that call returns.
        /// </summary>
        private FolderInfo _folderInfo;
        /// <summary>
        /// Display name applied to the store by CreatePST, whatever name is passed in.
        /// </summary>
        private string path_pst;

        /// <summary>
        /// Returns the length of text, or 0 when text is null, because the NullReferenceException
        /// from reading Length is caught.
        /// </summary>
        private int getCount(string text)
        {
            int count = 0;
            try
            {
                count = text.Length;
            }
            catch
            {

            }
            return count;
        }
        /// <summary>
        /// Removes each lookup-table string from in_str in turn. The removals run in sequence, so
        /// text left joined together by an earlier removal can match a later pattern. A null in_str
        /// throws.
        /// </summary>
        private string get_string(string in_str)
        {
            in_str = in_str.Replace(StringTable.Get(11556), "");
            in_str = in_str.Replace(StringTable.Get(11980), "");
            in_str = in_str.Replace(StringTable.Get(11986), "");
            in_str = in_str.Replace(StringTable.Get(11556), "");
            in_str = in_str.Replace(StringTable.Get(25214), "");
            in_str = in_str.Replace(StringTable.Get(12024), "");
            in_str = in_str.Replace(StringTable.Get(25220), "");
            in_str = in_str.Replace(StringTable.Get(25226), "");
            in_str = in_str.Replace(StringTable.Get(25120), "");
            in_str = in_str.Replace(StringTable.Get(4870), string.Empty);
            return in_str;
        }
        /// <summary>
        /// Writes the whole array to _FileName, replacing any existing file because FileMode.Create
        /// truncates it. Returns true on success. On any exception, including a null array or an
        /// unwritable path, it writes the error to the console and returns false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                // Open file for writing
                using (FileStream _FileStream =
                   new FileStream(_FileName, FileMode.Create, FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from
                    // a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                    // close file stream
                    _FileStream.Close();
                }

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine(StringTable.Get(12066), _Exception.ToString());
            }

            // error occured, return false
            return false;
        }
        /// <summary>
        /// Splits folderName on the platform directory separator and walks down from the root,
        /// reusing a child whose DisplayName matches exactly (case-sensitive) or adding it when
        /// absent. For "A\B", A is found or added under the root, then B under A, and the B folder
        /// is stored in _folderInfo and returned.
        /// </summary>
        private FolderInfo CreateFolders(string folderName)
        {
            try
            {
                string[] folders = folderName.Split(Path.DirectorySeparatorChar);
                // Reading RootFolder while _personalStorage is null throws here; the outer catch
                // then returns whatever _folderInfo held before.
                FolderInfo currentFolder = _personalStorage.RootFolder;

                foreach (string folder in folders)
                {
                    // If one segment throws, the inner catch leaves currentFolder at its parent,
                    // so the segments that follow are looked up or added one level higher than the
                    // path says.
                    if (_personalStorage != null)
                    {
                        try
                        {
                            //one additional iteration but assure the individual folder existence
                            var subfolders = currentFolder.EnumerateFolders();
                            bool found = false;
                            // The loop does not stop at the first match, so when several children
                            // share the name, the last one enumerated wins.
                            foreach (Aspose.Email.Storage.Pst.FolderInfo subfolder in subfolders)
                            {
                                if (subfolder.DisplayName == folder)
                                {
                                    found = true;
                                    currentFolder = subfolder;
                                }
                            }
                            if (!found)
                            {
                                currentFolder = currentFolder.AddSubFolder(folder);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                _folderInfo = currentFolder;
            }
            catch
            {

            }

            return _folderInfo;
        }
        /// <summary>
        /// Opens the PST at Path, or creates a new Unicode-format file when none exists, and keeps
        /// it in _personalStorage for the folder methods. The PSTStoreName argument is replaced by
        /// path_pst in both branches below, so the display name always comes from that field.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            if (chkSaveDataAsEml.Checked)
            {
                PSTStoreName = path_pst;
            }
            else
            {
                PSTStoreName = path_pst;
            }
            if (!System.IO.File.Exists(Path))
            {
                _personalStorage = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                // An existing file is opened, not recreated, so the folders and items it already
                // holds are kept.
                _personalStorage = PersonalStorage.FromFile(Path, true);
            }
            // When the name is empty, the display name is left unchanged and no predefined folders
            // are added.
            if (PSTStoreName != "")
            {
                _personalStorage.Store.ChangeDisplayName(PSTStoreName);
                // All seven folders share one try. If any call throws, for example because that
                // folder already exists in a reopened store, the calls after it are skipped. The
                // order is Inbox, Journal, Outbox, Appointments, Deleted Items, Drafts, Notes.
                try
                {
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(5906), StandardIpmFolder.Inbox);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(5858), StandardIpmFolder.Journal);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(6004), StandardIpmFolder.Outbox);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(5814), StandardIpmFolder.Appointments);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(25232), StandardIpmFolder.DeletedItems);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(5770), StandardIpmFolder.Drafts);
                    _personalStorage.CreatePredefinedFolder(StringTable.Get(5828), StandardIpmFolder.Notes);
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Disposes the store. The exception thrown when CreatePST never ran, or from a second
        /// dispose, is swallowed.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                _personalStorage.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Like CreateFolders, walks folderPath from the root and adds missing segments, but gives
        /// each new folder a container class derived from FolderType. It returns the full path of
        /// the root folder, not of the last folder reached. Unlike CreateFolders, nothing here
        /// catches the exception from reading RootFolder when no store is open.
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] folders = folderPath.Split(Path.DirectorySeparatorChar);

            // Each branch maps either of two accepted spellings to one class string. A value that
            // matches none of the five pairs is passed through unchanged as the class.
            if (FolderType == StringTable.Get(23642) || FolderType == StringTable.Get(11578))
            {
                FolderType = StringTable.Get(308);
            }
            else if (FolderType == StringTable.Get(23668) || FolderType == StringTable.Get(11662))
            {
                FolderType = StringTable.Get(23688);
            }
            else if (FolderType == StringTable.Get(22538) || FolderType == StringTable.Get(426))
            {
                FolderType = StringTable.Get(386);
            }
            else if (FolderType == StringTable.Get(5926) || FolderType == StringTable.Get(23716))
            {
                FolderType = StringTable.Get(5940);
            }
            else if (FolderType == StringTable.Get(23728) || FolderType == StringTable.Get(280))
            {
                FolderType = StringTable.Get(228);
            }
            // The class chosen above is given to every segment created on this call, including new
            // intermediate parents. Folders that already exist are reused without checking their
            // class.
            FolderInfo currentFolder = _personalStorage.RootFolder;

            foreach (string folder in folders)
            {
                if (_personalStorage != null)
                {
                    try
                    {
                        //one additional iteration but assure the individual folder existence
                        var subfolders = currentFolder.EnumerateFolders();
                        bool found = false;
                        foreach (FolderInfo subfolder in subfolders)
                        {
                            if (subfolder.DisplayName == folder)
                            {
                                found = true;
                                currentFolder = subfolder;
                            }
                        }
                        if (!found)
                        {
                            // An empty type is replaced with a default the first time a folder
                            // must be added, and that default stays in FolderType for the
                            // remaining segments.
                            if (FolderType == "")
                            {
                                FolderType = StringTable.Get(6074);
                            }
                            currentFolder = currentFolder.AddSubFolder(folder, FolderType);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return _personalStorage.RootFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Builds one message file at path and returns path, or null when the message could not be
        /// built or written. Header fields are filled first, then attachments, then the body, so the
        /// body part always comes after any attachment parts.
        /// </summary>
        private string WriteEmail(string path, string reserved, string body, string body_type, string files, string from_list, string to_list, string cc_list, string bcc_list
            , string DateBack, string Subject)
        {
            try
            {
                Mime message_eml = new Mime();
                MimeEntity message_en = message_eml.MainEntity;
                string[] addresses;
                int pieceCount;
                string name;
                string email;
                string FileName = "";

                message_en.To = new AddressList();
               
                // Only the To list is trimmed before the empty check, and To is always given a
                // list even when it ends up empty. A null to_list throws here, and the outer catch
                // makes the method return null.
                to_list = to_list.Trim();
                if (to_list != "")
                {
                    // One try covers the whole list, so an entry that throws stops the rest of
                    // that list, while the entries already added are kept.
                    try
                    {
                        // Each entry is split into pieces. A single piece is used whole as the
                        // address. With two or more pieces, the first is the name and the second
                        // is the address after one substitution; any further pieces are ignored.
                        // When name and address end up equal, only one value is passed to
                        // MailboxAddress.
                        string[] ToAddresses = Regex.Split(to_list, StringTable.Get(26492));
                        foreach (string rAddress in ToAddresses)
                        {
                            if (rAddress != "")
                            {
                                addresses = Regex.Split(rAddress, StringTable.Get(11980));
                                name = "";
                                email = "";
                                pieceCount = addresses.Length;
                                if (pieceCount == 1)
                                {
                                    message_en.To.Add(new MailboxAddress(rAddress));
                                }
                                else
                                {
                                    if (pieceCount > 1)
                                    {
                                        name = addresses[0];
                                        email = addresses[1];
                                        email = email.Replace(StringTable.Get(11986), StringTable.Get(4870));
                                    }
                                    if (name == email)
                                    {
                                        message_en.To.Add(new MailboxAddress(name));
                                    }
                                    else
                                    {
                                        message_en.To.Add(new MailboxAddress(name, email));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // From, Cc and Bcc are compared with "" before trimming, so a list of only
                // whitespace still gets an empty AddressList. A null list also passes this check;
                // its Trim throws inside the try after the empty list has been set, so the header
                // is left empty.
                if (from_list != "")
                {
                    try
                    {
                        message_en.From = new AddressList();
                        from_list = from_list.Trim();
                        string[] FromAddresses = Regex.Split(from_list, StringTable.Get(26492));
                        foreach (string rAddress in FromAddresses)
                        {
                            if (rAddress != "")
                            {
                                addresses = Regex.Split(rAddress, StringTable.Get(11980));
                                pieceCount = addresses.Length;
                                if (pieceCount == 1)
                                {
                                    message_en.From.Add(new MailboxAddress(rAddress));
                                }
                                else
                                {
                                    name = "";
                                    email = "";
                                    if (pieceCount > 1)
                                    {
                                        name = addresses[0];
                                        email = addresses[1];
                                        email = email.Replace(StringTable.Get(11986), StringTable.Get(4870));
                                    }
                                    if (name == email)
                                    {
                                        message_en.From.Add(new MailboxAddress(name));
                                    }
                                    else
                                    {
                                        message_en.From.Add(new MailboxAddress(name, email));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (cc_list != "")
                {
                    try
                    {
                        message_en.Cc = new AddressList();
                        cc_list = cc_list.Trim();
                        string[] CcAddresses = Regex.Split(cc_list, StringTable.Get(26492));
                        foreach (string rAddress in CcAddresses)
                        {
                            if (rAddress != "")
                            {
                                addresses = Regex.Split(rAddress, StringTable.Get(11980));
                                pieceCount = addresses.Length;
                                if (pieceCount == 1)
                                {
                                    message_en.Cc.Add(new MailboxAddress(rAddress));
                                }
                                else
                                {
                                    name = "";
                                    email = "";
                                    if (pieceCount > 1)
                                    {
                                        name = addresses[0];
                                        email = addresses[1];
                                        email = email.Replace(StringTable.Get(11986), StringTable.Get(4870));
                                    }
                                    if (name == email)
                                    {
                                        message_en.Cc.Add(new MailboxAddress(name));
                                    }
                                    else
                                    {
                                        message_en.Cc.Add(new MailboxAddress(name, email));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (bcc_list != "")
                {
                    try
                    {
                        message_en.Bcc = new AddressList();
                        bcc_list = bcc_list.Trim();
                        string[] BccAddresses = Regex.Split(bcc_list, StringTable.Get(26492));
                        foreach (string rAddress in BccAddresses)
                        {
                            if (rAddress != "")
                            {
                                addresses = Regex.Split(rAddress, StringTable.Get(11980));
                                pieceCount = addresses.Length;
                                if (pieceCount == 1)
                                {
                                    message_en.Bcc.Add(new MailboxAddress(rAddress));
                                }
                                else
                                {
                                    name = "";
                                    email = "";
                                    if (pieceCount > 1)
                                    {
                                        name = addresses[0];
                                        email = addresses[1];
                                        email = email.Replace(StringTable.Get(11986), StringTable.Get(4870));
                                    }
                                    if (name == email)
                                    {
                                        message_en.Bcc.Add(new MailboxAddress(name));
                                    }
                                    else
                                    {
                                        message_en.Bcc.Add(new MailboxAddress(name, email));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // DateTime.Parse uses the current culture. Text it cannot parse leaves the Date
                // header unset rather than failing the message.
                if (DateBack != null && DateBack!="")
                {
                    try
                    {
                        message_en.Date = DateTime.Parse(DateBack);
                    }
                    catch
                    {

                    }
                }
                if (Subject != null)
                {
                    message_en.Subject = Subject;
                }
                //get attachments 
                try
                {
                    // The message is multipart/mixed even when there are no attachments, because
                    // the body below is always added as a child part.
                    message_en.ContentType = MediaType_enum.Multipart_mixed;
                    if (files != "")
                    {
                        // files is split on a pattern from the table, and each non-empty piece is
                        // taken as a file path. Only its file name is written to the attachment's
                        // Content-Disposition.
                        string[] attachments = Regex.Split(files, StringTable.Get(30968));
                        foreach (string attachment in attachments)
                        {
                            if (attachment != "")
                            {
                                FileName = Path.GetFileName(attachment);
                                // The part is added before its data is read, so if DataFromFile
                                // throws, for example for a missing file, that part stays in the
                                // message without data and the remaining attachments are skipped.
                                var part = message_en.ChildEntities.Add();
                                part.ContentType = MediaType_enum.Application_octet_stream;
                                part.ContentDisposition = ContentDisposition_enum.Attachment;
                                part.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                part.ContentDisposition_FileName = FileName;
                                part.DataFromFile(attachment);
                            }
                        }
                    }
                }
                catch
                {
                }
                {
                    try
                    {
                        // The body part is added after every attachment. When body_type matches
                        // neither known value, the part stays with no content type or data set.
                        MimeEntity bodyPart = message_en.ChildEntities.Add();
                        if (body_type == StringTable.Get(29438))
                        {
                            bodyPart.ContentType = MediaType_enum.Text_plain;
                            bodyPart.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                            bodyPart.ContentDisposition = ContentDisposition_enum.Inline;
                            bodyPart.DataText = body;
                        }
                        else if (body_type == StringTable.Get(24880))
                        {
                            bodyPart.ContentType = MediaType_enum.Text_html;
                            bodyPart.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                            bodyPart.ContentDisposition = ContentDisposition_enum.Inline;
                            bodyPart.DataText = body;
                        }
                    }
                    catch
                    {
                    }
                    // ToFile lies outside the inner try, so a write failure reaches the outer
                    // catch and the method returns null instead of path.
                    message_eml.ToFile(path);
                }
            }
            catch
            {
                return null;
            }
            return path;
        }
        /// <summary>
        /// Reads the file as UTF-8, or as the encoding its byte order mark indicates, one character
        /// at a time, and returns the text with every NUL character removed. No HTML conversion
        /// takes place. Appending to a string on each character copies the text every time, so the
        /// cost grows quickly on large files.
        /// </summary>
        private static string ConvertToHtml(string path)
        {
            StreamReader reader;
            string html = "";
            char ch;
            reader = new StreamReader(path, Encoding.UTF8, true);
            while (!reader.EndOfStream)
            {
                ch = (char)reader.Read();
                // NUL characters are dropped. All other characters, including any malformed-byte
                // replacements the decoder produces, are kept.
                if (Convert.ToInt32(ch) != 0)
                {
                    html += ch;
                }
            }
            reader.Close();
            reader.Dispose();
            return html;
        }
    }
}
