using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Aspose.Email.Mapi;
using Aspose.Email;
using System.Threading;
using Aspose.Email.Storage.Pst;
using SevenZip;

namespace BRAROVO
{
    public partial class Office365 : Form
    {
        /// <summary>
        /// Every folder node BuildTreeView creates is appended here, so CheckNodeStatus can search
        /// by FullPath without walking the tree. File root nodes are not added.
        /// </summary>
        List<TreeNode> allocatedNodes = new List<TreeNode>();
        /// <summary>
        /// The source file being migrated; BgwInitialize sets it before GetZipFiles reads its file
        /// list.
        /// </summary>
        sourceFileList currentSourceFile;
        /// <summary>
        /// Selects the branch in CheckAccount: "Office365" uses the fixed cloud endpoint and
        /// "Exchange" builds the URL from the server text. Any other value, including "", matches
        /// neither branch, so the check fails.
        /// </summary>
        string uri = "Office365";
        /// <summary>
        /// Empty after CheckAndSet means the connection check passed.
        /// </summary>
        string errorMessage = "";
        /// <summary>
        /// These four fields carry the arguments of CheckAndSet to CheckThread, because the thread
        /// start delegate takes no parameters. serverName holds the text of txtMailBox, which
        /// CheckAccount uses as the server host name, not as a mailbox.
        /// </summary>
        string userName = "";
        string password = "";
        string exchangeVersion = "";
        string serverName = "";
        /// <summary>
        /// Written by the check thread and read on the UI thread only after that thread has ended.
        /// </summary>
        bool result = false; 
        /// <summary>
        /// Archive folder path of the folder being exported; GetZipFiles matches it against each
        /// file's FolderPath.
        /// </summary>
        string fldr = "";
        PersonalStorage pst = null;
        /// <summary>
        /// Target mailbox folder for the current source folder. While it is null, every item of
        /// that folder is skipped.
        /// </summary>
        Microsoft.Exchange.WebServices.Data.Folder newfolder2;
        Microsoft.Exchange.WebServices.Data.Folder parentFolder;
        /// <summary>
        /// Created in Office365_Load, so BgwInitialize depends on the form having loaded.
        /// </summary>
        OlmLibrary.OlmExtractor obj;
        bool isFinish = false;

        /// <summary>
        /// Static, so every instance of this form and the static export methods share one service.
        /// CheckThread sets it to null and CheckAccount replaces it on each connect attempt. After
        /// a failed attempt it is null or holds a service whose credentials were rejected.
        /// </summary>
        public static ExchangeService exservices = new ExchangeService();
        public TreeView treeView { get; set; }
        /// <summary>
        /// "Pro" lifts the 30-item limit per folder. It must be non-null, since BgwInitialize
        /// lowercases it for every item.
        /// </summary>
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOLMPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public List<OLMFolderInfo> olmfolderInfo { get; set; }
        public List<OLMFileInfo> olmfileInfo { get; set; }
        public SevenZipExtractor zipfile { get; set; }
        /// <summary>
        /// Must be set before the form is shown, because Office365_Load iterates it and a null list
        /// throws there.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        public clsFolderList currentFolderInfo { get; set; }
        /// <summary>
        /// Supplies message box captions in BtnConnect_Click and BgwInitialize, so it must be set
        /// before the user can connect.
        /// </summary>
        public Product pd { get; set; }
        public string Plan { get; set; }
        /// <summary>
        /// Working directory: Load passes it to the extractor, .eml files are written here, and its
        /// ConvertedData subfolder is emptied before each archive folder is extracted.
        /// </summary>
        public string tempPath { get; set; }

        public Office365()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form load event
        /// </summary>
        void Office365_Load(object sender, EventArgs e)
        {
            // BuildTreeView clears the tree before filling it, so the second call below rebuilds
            // the same nodes rather than adding copies.
            BuildTreeView("All");
            tvFolders.ExpandAll();
            // FindString is a case-insensitive prefix match that returns the first hit, so
            // "Exchange2013" selects index 4 and not "Exchange2013_SP1". It returns -1 when
            // nothing matches, which leaves the box with no selection.
            int index = cbExchangeVersion.FindString("Exchange2013");
            cbExchangeVersion.SelectedIndex = index;
            BuildTreeView("All");
            tvFolders.ExpandAll();
            // The extractor needs the temp path before any extraction; BgwInitialize sets it again
            // before each folder.
            obj = new OlmLibrary.OlmExtractor();
            obj.SetTempPath(tempPath);
        }

        /// <summary>
        /// TreeView Folder Selection events
        /// </summary>
        void tvFolders_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Each assignment to a child's Checked inside ToggleAllChildNodes raises AfterCheck
            // for that child too, so the cascade re-enters here at every level. The state only
            // flows downward; no parent is updated from its children.
            if (e.Node.Checked)
                ToggleAllChildNodes(e.Node, true);
            else
                ToggleAllChildNodes(e.Node, false);
        }

        //Check or uncheck all child nodes
        bool ToggleAllChildNodes(TreeNode node, bool isChecked)
        {
            // Leaves have no children to set. No path in this method returns true, so the loop
            // always visits every child.
            if (node.Nodes.Count == 0)
                return false;
            foreach (TreeNode subNode in node.Nodes)
            {
                subNode.Checked = isChecked;
                if (ToggleAllChildNodes(subNode, isChecked))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checked changed event for Enterprise Plan Button
        /// </summary>
        private void rbOffice365_CheckedChanged(object sender, EventArgs e)
        {
            // Both states of this button leave the impersonation fields enabled; only the version
            // fields follow it. This handler never changes uri.
            if (rbOffice365.Checked)
            {
                label1.Enabled = true;
                txtMailBox.Enabled = true;
                lbversion.Enabled = true;
                cbExchangeVersion.Enabled = true;
            }
            else
            {
                label1.Enabled = true;
                txtMailBox.Enabled = true;
                lbversion.Enabled = false;
                cbExchangeVersion.Enabled = false;
            }
        }

        /// <summary>
        /// Checked changed event for Office365 Button
        /// </summary>
        private void rbAzure_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons form one group, so this handler also runs when the other
            // button is selected. Its else branch then sets uri to "Exchange" and enables the
            // mailbox fields.
            if (rbAzure.Checked)
            {
                label1.Enabled = false;
                txtMailBox.Enabled = false;
                lbversion.Enabled = false;
                cbExchangeVersion.Enabled = false;
                uri = "Office365";
            }
            else
            {
                label1.Enabled = true;
                txtMailBox.Enabled = true;
                lbversion.Enabled = true;
                cbExchangeVersion.Enabled = true;
                uri = "Exchange";
            }
        }

        //Exit
        void BtnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Exit
        void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Exit
        void CloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Get Folder Image Type
        int GetImageIndex(string folderName, string folderType)
        {
            int imgInd = 0;
            // Names are checked before types and the first match wins, so a folder named
            // "Calendar" gets index 3 whatever its type. folderType is read only after every
            // earlier name check fails, and must be non-null then.
            if (folderName == this.ProductName)
            {
                imgInd = 0;
            }
            else if (folderName == "Calendar" || folderName=="RecipientCache")
            {
                imgInd = 3;
            }
            else if (folderName == "Contacts" || folderName=="GroupWiseContacts")
            {
                imgInd = 10;
            }
            else if (folderName == "Journal")
            {
                imgInd = 9;
            }
            else if (folderName == "Org Contacts")
            {
                imgInd = 7;
            }
            else if (folderName == "Tasks")
            {
                imgInd = 5;
            }
            else if (folderName == "Sync Issues")
            {
                imgInd = 10;
            }
            else if (folderName == "Trash")
            {
                imgInd = 4;
            }
            else if (folderName == "Address Book" || folderType.Contains("IPM.Contact") || folderType.Contains("IPM.CONTACTS"))
            {
                imgInd = 2;
            }
            else if (folderName == "Appointments" || folderType.Contains("IPM.Appointment") || folderType.Contains("IPM.APPOINTMENT"))
            {
                imgInd = 1;
            }
            else if (folderName == "Notes" || folderType.Contains("IPM.STICKYNOTE") || folderType.Contains("IPM.StickyNote"))
            {
                imgInd = 8;
            }
            else if (folderName == "Journal Entries" || folderType.Contains("IPM.Activity") || folderType.Contains("IPM.ACTIVITY"))
            {
                imgInd = 6;
            }
            else if (folderName == "All")
            {
                imgInd = 10;
            }
            else if (folderName == "Task List" || folderName == "To Do" || folderName == "Task" || folderType.Contains("IPM.Task") || folderType.Contains("IPM.TASK"))
            {
                imgInd = 9;
            }
            else if (folderName == "Outbox")
            {
                imgInd = 10;
            }
            else if (folderName == "Sent Items")
            {
                imgInd = 10;
            }
            else if (folderName == "Close")
            {
                imgInd = 10;
            }
            else
            {
                imgInd = 10;
            }
            return imgInd;
        }

        //Get List of All Folders
        private void BuildTreeView(string newtype)
        {
            int imgInd = 10;
            // Clearing first makes repeated calls rebuild from sourceFileListData. File roots and
            // every created folder node start checked, so by default everything is selected.
            tvFolders.Nodes.Clear();
            foreach (sourceFileList fl in sourceFileListData)
            {
                // The file path serves as both key and text. Folder keys below are relative to it
                // and are searched only inside this root, so identical folder paths in two files
                // stay separate.
                TreeNode parentnode6 = tvFolders.Nodes.Add(fl.FilePath, fl.FilePath, imgInd, imgInd);
                parentnode6.Checked = true;
                // Folder paths are split on the platform separator, so FullPath values must use
                // it.
                char separator = Path.DirectorySeparatorChar;
                foreach (clsFolderList item7 in fl.FolderList)
                {
                    if (newtype == "All")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        if (folderfullpath != null)
                        {
                            // Example: FilePath "C:\m\a.olm" and FullPath "C:\m\a.olm\Inbox\Work"
                            // leave "\Inbox\Work". The empty first segment is skipped, and the
                            // node keys become "Inbox\" and then "Inbox\Work\". Replace removes
                            // every occurrence of the file path, not only the leading one.
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    // Find searches all descendants of this file root by key, so
                                    // an existing segment is reused and new segments hang under
                                    // it. After each segment, tn6 is the node for that segment.
                                    var src = parentnode6.Nodes.Find(fullPath1, true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            // item7.TreeNode is set only when a node is created.
                                            // If the whole path already existed it keeps its
                                            // previous value; for a new multi-level path it ends
                                            // on the deepest node.
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                    else if (newtype == "contact")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        // The filtered branches repeat the "All" logic but keep only folders whose
                        // type contains the keyword in lower case. type must be non-null there.
                        // Office365_Load only passes "All".
                        if (folderfullpath != null && item7.type.ToLower().Contains("contact"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    var src = parentnode6.Nodes.Find(fullPath1 , true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                    else if (newtype == "Calendar")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        if (folderfullpath != null && item7.type.ToLower().Contains("calendar"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    var src = parentnode6.Nodes.Find(fullPath1, true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                    else if (newtype == "Notes")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        if (folderfullpath != null && item7.type.ToLower().Contains("note"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    var src = parentnode6.Nodes.Find(fullPath1, true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                    else if (newtype == "task")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        if (folderfullpath != null && item7.type.ToLower().Contains("task"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    var src = parentnode6.Nodes.Find(fullPath1, true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                    else if (newtype == "journal")
                    {
                        string fullPath1 = "";
                        TreeNode tn6 = null;
                        string folderfullpath = item7.FullPath;
                        if (folderfullpath != null && item7.type.ToLower().Contains("journal"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    fullPath1 += name + separator;
                                    imgInd = GetImageIndex(name, item7.type);
                                    var src = parentnode6.Nodes.Find(fullPath1, true);
                                    if (src.Length == 0)
                                    {
                                        if (tn6 == null)
                                        {
                                            tn6 = parentnode6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                        else
                                        {
                                            tn6 = tn6.Nodes.Add(fullPath1, name, imgInd, imgInd);
                                            allocatedNodes.Add(tn6);
                                            tn6.Checked = true;
                                            item7.TreeNode = tn6;
                                        }
                                    }
                                    else
                                    {
                                        tn6 = src[0];
                                    }
                                    tn6.Expand();
                                }
                            }
                        }
                    }
                }
            }
        }

        //Check whether the node with the given path is checked
        bool CheckNodeStatus(string path)
        {
            // FullPath joins node texts with the tree's PathSeparator and starts with the file
            // root's text, so path must be given in that form. The first match wins, and an
            // unknown path yields false.
            bool found = false;
            foreach (TreeNode node in allocatedNodes)
            {
                if (node.FullPath == path)
                {
                    found = node.Checked;
                    break;
                }
            }
            return found;
        }

        //Convert and export message to exchange
        void OutlookFormatMessage(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage mmsg)
        {
            try
            {
                // Each message passes through a temp .eml file named with a fresh GetFormNumber
                // value. The file is deleted only after a successful save, so files from failed
                // saves stay in tempPath.
                string outfile = tempPath + "\\Test" + GetFormNumber() + ".eml";
                mmsg.Save(outfile, SaveOptions.DefaultEml);
                Microsoft.Exchange.WebServices.Data.EmailMessage ms1 = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);

                using (FileStream fs = new FileStream(outfile, FileMode.Open, FileAccess.Read))
                {
                    byte[] data = new byte[fs.Length];
                    int br = (int)fs.Length;
                    int offset = 0;
                    // Read may return fewer bytes than requested, so the loop continues until the
                    // whole file is buffered or the stream ends.
                    while (br > 0)
                    {
                        int bytes = fs.Read(data, offset, br);
                        if (bytes == 0)
                            break;
                        offset += bytes;
                        br -= bytes;
                    }
                    // Passing the raw MIME bytes lets the server parse headers, body and
                    // attachments itself.
                    ms1.MimeContent = new MimeContent("UTF-8", data);
                    fs.Close();
                }
                // 3591 is 0x0E07, the MAPI message flags property. Setting it to 1, the read flag,
                // marks every imported message as read and replaces any other flag bits the
                // message carried.
                ExtendedPropertyDefinition PidTagMessageFlags = new ExtendedPropertyDefinition(3591, Microsoft.Exchange.WebServices.Data.MapiPropertyType.Integer);
                ms1.SetExtendedProperty(PidTagMessageFlags, 1);   // readed = 1, unread = 0
                // Save failures are swallowed per item, so one bad message does not stop the
                // folder. Errors before this point show a message box instead.
                try
                {
                    ms1.Save(fid);
                    File.Delete(outfile);
                }
                catch (Exception)
                {
                }
                ms1 = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Get unique number for temporary file name
        public string GetFormNumber()
        {
            // Folds the 16 GUID bytes into 32 bits by XOR of four 32-bit words. The result is
            // printed as unpadded hex of 1 to 8 characters. Example: words 0x1, 0x2, 0x4 and 0x8
            // give 0xF, printed "F".
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint number = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4) ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return number.ToString("X");
        }

        //Export item to exchange depending on message class
        void ExportMapiItem(string formname, MapiMessage mmsg)
        {
            try
            {
                // A null target folder means CreateFolderPath failed; the item is then dropped
                // without notice.
                if (newfolder2 != null)
                {
                    try
                    {
                        // The class is compared exactly in two spellings. Any other class or
                        // casing falls through to the MIME path as a message.
                        if (formname == "IPM.Note" || formname == "IPM.NOTE")
                        {
                            OutlookFormatMessage(newfolder2.Id, mmsg);
                        }
                        else if (formname == "IPM.Appointment" || formname == "IPM.APPOINTMENT")
                        {
                            Convert_Export_Calender(newfolder2.Id, mmsg);
                        }
                        else if (formname == "IPM.Task" || formname == "IPM.TASK")
                        {
                            Convert_Export_Tasks(newfolder2.Id, mmsg);
                        }
                        else if (formname == "IPM.STICKYNOTE" || formname == "IPM.StickyNote")
                        {
                            Convert_Export_Notes(newfolder2.Id, mmsg);
                        }
                        else
                        {
                            OutlookFormatMessage(newfolder2.Id, mmsg);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        //convert and export contact to exchange
        static void OutlookFormatContact(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiContact mcnt)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Contact contact = new Microsoft.Exchange.WebServices.Data.Contact(exservices);
                Aspose.Email.Mapi.MapiContact msgbx = new MapiContact();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry physical1 = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry physical2 = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry physical3 = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.EmailAddress email1 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email2 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email3 = new Microsoft.Exchange.WebServices.Data.EmailAddress();

                msgbx = mcnt;

                /*NameInfo*/
                string DisplayName = msgbx.NameInfo.DisplayName;
                if (!string.IsNullOrEmpty(DisplayName))
                {
                    try
                    {
                        contact.DisplayName = DisplayName;
                    }
                    catch
                    {
                    }
                }
                /*Name Infos Ends*/

                try
                {
                    contact.GivenName = msgbx.NameInfo.GivenName;
                    contact.MiddleName = msgbx.NameInfo.MiddleName;
                    contact.Surname = msgbx.NameInfo.Surname;
                    contact.FileAsMapping = FileAsMapping.SurnameCommaGivenName;
                }
                catch
                {
                }
                /*Professional Infos*/
                try
                {
                    string company = msgbx.ProfessionalInfo.CompanyName;
                    if (!string.IsNullOrEmpty(company))
                        contact.CompanyName = company;

                    string dept = msgbx.ProfessionalInfo.DepartmentName;
                    if (!string.IsNullOrEmpty(dept))
                        contact.Department = dept;

                    string manager = msgbx.ProfessionalInfo.ManagerName;
                    if (!string.IsNullOrEmpty(manager))
                        contact.Manager = manager;

                    string office = msgbx.ProfessionalInfo.OfficeLocation;
                    if (!string.IsNullOrEmpty(office))
                        contact.OfficeLocation = office;

                    string profession = msgbx.ProfessionalInfo.Profession;
                    if (!string.IsNullOrEmpty(profession))
                        contact.Profession = profession;

                    string title = msgbx.ProfessionalInfo.Title;
                    if (!string.IsNullOrEmpty(title))
                        contact.JobTitle = title;

                    string assistant = msgbx.ProfessionalInfo.Assistant;
                    if (!string.IsNullOrEmpty(assistant))
                        contact.AssistantName = assistant;
                    /*Professional Infos Ends*/
                    /*PersonalInfo*/
                    string hWeb = msgbx.PersonalInfo.PersonalHomePage;
                    string.IsNullOrEmpty(hWeb);

                    string bWeb = msgbx.PersonalInfo.BusinessHomePage;
                    if (!string.IsNullOrEmpty(bWeb))
                        contact.BusinessHomePage = bWeb;

                    string spouse = msgbx.PersonalInfo.SpouseName;
                    if (!string.IsNullOrEmpty(spouse))
                        contact.SpouseName = spouse;
                    /*PersonalInfo Ends*/
                    /*Physical Address starts*/
                    string hAddr = msgbx.PhysicalAddresses.HomeAddress.Address;
                    // For each address, Address is applied before Street, so Street wins when both
                    // are set.
                    if (!string.IsNullOrEmpty(hAddr))
                        physical1.Street = hAddr;

                    string hLocale = msgbx.PhysicalAddresses.HomeAddress.City;
                    if (!string.IsNullOrEmpty(hLocale))
                        physical1.City = hLocale;

                    string hCountry = msgbx.PhysicalAddresses.HomeAddress.Country;
                    if (!string.IsNullOrEmpty(hCountry))
                        physical1.CountryOrRegion = hCountry;

                    string hCntryCod = msgbx.PhysicalAddresses.HomeAddress.CountryCode;
                    if (!string.IsNullOrEmpty(hCntryCod) && string.IsNullOrEmpty(hCountry))
                        physical1.CountryOrRegion = hCntryCod;

                    string hZip = msgbx.PhysicalAddresses.HomeAddress.PostalCode;
                    if (!string.IsNullOrEmpty(hZip))
                        physical1.PostalCode = hZip;

                    string hPOBox = msgbx.PhysicalAddresses.HomeAddress.PostOfficeBox;
                    string.IsNullOrEmpty(hPOBox);

                    string hReg = msgbx.PhysicalAddresses.HomeAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(hReg))
                        physical1.State = hReg;

                    string homeStreet = msgbx.PhysicalAddresses.HomeAddress.Street;
                    if (!string.IsNullOrEmpty(homeStreet))
                        physical1.Street = homeStreet;

                    string wAddr = msgbx.PhysicalAddresses.WorkAddress.Address;
                    if (!string.IsNullOrEmpty(wAddr))
                        physical2.Street = wAddr;

                    string wLocale = msgbx.PhysicalAddresses.WorkAddress.City;
                    if (!string.IsNullOrEmpty(wLocale))
                        physical2.City = wLocale;

                    string wCountry = msgbx.PhysicalAddresses.WorkAddress.Country;
                    if (!string.IsNullOrEmpty(wCountry))
                        physical2.CountryOrRegion = wCountry;

                    string wCntryCod = msgbx.PhysicalAddresses.WorkAddress.CountryCode;
                    string.IsNullOrEmpty(wCntryCod);

                    string wZip = msgbx.PhysicalAddresses.WorkAddress.PostalCode;
                    if (!string.IsNullOrEmpty(wZip))
                        physical2.PostalCode = wZip;

                    string wPOBox = msgbx.PhysicalAddresses.WorkAddress.PostOfficeBox;
                    string.IsNullOrEmpty(wPOBox);

                    string wReg = msgbx.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(wReg))
                        physical2.State = wReg;

                    string workStreet = msgbx.PhysicalAddresses.WorkAddress.Street;
                    if (!string.IsNullOrEmpty(workStreet))
                        physical2.Street = workStreet;

                    string oAddr = msgbx.PhysicalAddresses.OtherAddress.Address;
                    if (!string.IsNullOrEmpty(oAddr))
                        physical3.Street = oAddr;

                    string oLocale = msgbx.PhysicalAddresses.OtherAddress.City;
                    if (!string.IsNullOrEmpty(oLocale))
                        physical3.City = oLocale;

                    string oCountry = msgbx.PhysicalAddresses.OtherAddress.Country;
                    if (!string.IsNullOrEmpty(oCountry))
                        physical3.CountryOrRegion = oCountry;

                    string oCntryCod = msgbx.PhysicalAddresses.OtherAddress.CountryCode;
                    string.IsNullOrEmpty(oCntryCod);

                    string oZip = msgbx.PhysicalAddresses.OtherAddress.PostalCode;
                    if (!string.IsNullOrEmpty(oZip))
                        physical3.PostalCode = oZip;

                    string oPOBox = msgbx.PhysicalAddresses.OtherAddress.PostOfficeBox;
                    string.IsNullOrEmpty(oPOBox);

                    string oReg = msgbx.PhysicalAddresses.OtherAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(oReg))
                        physical3.State = oReg;

                    string oStreet = msgbx.PhysicalAddresses.OtherAddress.Street;
                    if (!string.IsNullOrEmpty(oStreet))
                        physical3.Street = oStreet;

                    /*Copying Physical Address*/
                    contact.PhysicalAddresses[PhysicalAddressKey.Home] = physical1;
                    // Like Home above, the Business and Other entries are stored even when every
                    // part of them is empty.
                    contact.PhysicalAddresses[PhysicalAddressKey.Business] = physical2;
                    contact.PhysicalAddresses[PhysicalAddressKey.Other] = physical3;
                }
                catch
                {
                }
                /*Physical Address ends*/
                /*Electronic Address starts*/
                try
                {
                    // An email slot is written only when it has a display name or an address, so
                    // empty slots are left out of the contact.
                    bool flag = false;
                    string address10 = msgbx.ElectronicAddresses.Email1.DisplayName;
                    if (!string.IsNullOrEmpty(address10))
                    {
                        email1.Name = address10;
                        flag = true;
                    }

                    string address20 = msgbx.ElectronicAddresses.Email1.EmailAddress;
                    if (!string.IsNullOrEmpty(address20))
                    {
                        email1.Address = address20;
                        flag = true;
                    }
                    bool flag1 = false;
                    string address11 = msgbx.ElectronicAddresses.Email2.DisplayName;
                    if (!string.IsNullOrEmpty(address11))
                    {
                        email2.Name = address11;
                        flag1 = true;
                    }

                    string address21 = msgbx.ElectronicAddresses.Email2.EmailAddress;
                    if (!string.IsNullOrEmpty(address21))
                    {
                        email2.Address = address21;
                        flag1 = true;
                    }

                    bool flag2 = false;
                    string address12 = msgbx.ElectronicAddresses.Email3.DisplayName;
                    if (!string.IsNullOrEmpty(address12))
                    {
                        email3.Name = address12;
                        flag2 = true;
                    }

                    string address22 = msgbx.ElectronicAddresses.Email3.EmailAddress;
                    if (!string.IsNullOrEmpty(address22))
                    {
                        email3.Address = address22;
                        flag2 = true;
                    }
                    if (flag)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress1] = email1;
                    if (flag1)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress2] = email2;
                    if (flag2)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress3] = email3;
                }
                catch
                {
                }
                /*Electronic Address ends*/
                /*Telephone Number starts*/
                try
                {
                    // Only non-empty numbers are written. The two fax numbers come from the
                    // electronic addresses, not from the telephones.
                    string tel1 = msgbx.Telephones.AssistantTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel1))
                        contact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = tel1;
                    string tel2 = msgbx.Telephones.Business2TelephoneNumber;
                    if (!string.IsNullOrEmpty(tel2))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = tel2;
                    string tel3 = msgbx.Telephones.BusinessTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel3))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = tel3;
                    string tel4 = msgbx.Telephones.CallbackTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel4))
                        contact.PhoneNumbers[PhoneNumberKey.Callback] = tel4;
                    string tel5 = msgbx.ElectronicAddresses.HomeFax.FaxNumber;
                    if (!string.IsNullOrEmpty(tel5))
                    {
                        contact.PhoneNumbers[PhoneNumberKey.HomeFax] = tel5;
                    }
                    string tel6 = msgbx.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (!string.IsNullOrEmpty(tel6))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessFax] = tel6;
                    string tel7 = msgbx.Telephones.CarTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel7))
                        contact.PhoneNumbers[PhoneNumberKey.CarPhone] = tel7;
                    string tel8 = msgbx.Telephones.CompanyMainTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel8))
                        contact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = tel8;
                    string tel9 = msgbx.Telephones.Home2TelephoneNumber;
                    if (!string.IsNullOrEmpty(tel9))
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone2] = tel9;

                    string tel10 = msgbx.Telephones.HomeTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel10))
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone] = tel10;

                    string tel11 = msgbx.Telephones.IsdnNumber;
                    if (!string.IsNullOrEmpty(tel11))
                        contact.PhoneNumbers[PhoneNumberKey.Isdn] = tel11;

                    string tel12 = msgbx.Telephones.MobileTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel12))
                        contact.PhoneNumbers[PhoneNumberKey.MobilePhone] = tel12;

                    string tel13 = msgbx.Telephones.OtherTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel13))
                        contact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = tel13;

                    string tel14 = msgbx.Telephones.PagerTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel14))
                        contact.PhoneNumbers[PhoneNumberKey.Pager] = tel14;

                    string tel15 = msgbx.Telephones.PrimaryTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel15))
                        contact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = tel15;

                    string tel16 = msgbx.Telephones.RadioTelephoneNumber;
                    if (!string.IsNullOrEmpty(tel16))
                        contact.PhoneNumbers[PhoneNumberKey.RadioPhone] = tel16;

                    string tel17 = msgbx.Telephones.TelexNumber;
                    if (!string.IsNullOrEmpty(tel17))
                        contact.PhoneNumbers[PhoneNumberKey.Telex] = tel17;
                    string tel18 = msgbx.Telephones.TtyTddPhoneNumber;
                    if (!string.IsNullOrEmpty(tel18))
                        contact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = tel18;

                    /*Copying Others*/
                    string Initials = msgbx.NameInfo.Initials;
                    if (!string.IsNullOrEmpty(Initials))
                    {
                        contact.Initials = Initials;
                    }

                    string nickName = msgbx.NameInfo.Nickname;
                    if (!string.IsNullOrEmpty(nickName))
                        contact.NickName = nickName;

                    string Body = msgbx.Body;
                    if (!string.IsNullOrEmpty(Body))
                        contact.Body = Body;
                }
                catch
                {
                }
                try
                {
                    // A failed save is swallowed, so the contact is skipped without notice.
                    contact.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        //Convert and export calender to exchange
        static void Convert_Export_Calender(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage tmsg)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Appointment msgbx = new Microsoft.Exchange.WebServices.Data.Appointment(exservices);
                Aspose.Email.Mapi.MapiCalendar cal = new MapiCalendar();
                try
                {
                    // This cast throws when the item is not a calendar. The inner catch then lets
                    // the save below run with whatever fields were already set, possibly none.
                    cal = (Aspose.Email.Mapi.MapiCalendar)tmsg.ToMapiMessageItem();
                    msgbx.Body = cal.Body;
                    if (cal.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in cal.Attachments)
                        {
                            try
                            {
                                // A failing attachment is skipped on its own, and the rest of the
                                // appointment still converts.
                                msgbx.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    msgbx.Start = cal.StartDate;
                    msgbx.Subject = cal.Subject;
                    msgbx.Location = cal.Location;
                    msgbx.End = cal.EndDate;
                }
                catch
                {
                }
                try
                {
                    msgbx.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        //Convert and export note to exchange
        static void Convert_Export_Notes(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage tmsg)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage msgbx = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);
                try
                {
                    // Notes are saved as messages with the sticky-note item class; the body is
                    // stored as plain text.
                    msgbx.Body = new Microsoft.Exchange.WebServices.Data.MessageBody(Microsoft.Exchange.WebServices.Data.BodyType.Text, tmsg.Body);
                    msgbx.ItemClass = "IPM.StickyNote";
                    msgbx.Subject = tmsg.Subject;
                }
                catch
                {
                }
                try
                {
                    msgbx.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        //Convert and export task to exchange using the given service
        static void Convert_Export_Tasks(Microsoft.Exchange.WebServices.Data.ExchangeService exservices, Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage tmsg)
        {

            // Same as the overload below, but it uses the service passed in rather than the shared
            // static one.
            try
            {
                Microsoft.Exchange.WebServices.Data.Task msgbx = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                Aspose.Email.Mapi.MapiTask mst = new MapiTask();
                // A non-task item throws here, so nothing is saved for it.
                mst = (Aspose.Email.Mapi.MapiTask)tmsg.ToMapiMessageItem();
                try
                {
                    msgbx.Body = mst.Body;
                    if (mst.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in mst.Attachments)
                        {

                            try
                            {
                                msgbx.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    msgbx.StartDate = mst.StartDate;
                    msgbx.Subject = mst.Subject;
                    msgbx.DueDate = mst.DueDate;
                }
                catch
                {
                }
                try
                {
                    msgbx.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        //Convert and export task to exchange
        static void Convert_Export_Tasks(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage tmsg)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Task msgbx = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                Aspose.Email.Mapi.MapiTask mst = new MapiTask();
                // Unlike the calendar path, the cast sits outside the inner try. A non-task item
                // therefore goes to the outer catch and nothing is saved.
                mst = (Aspose.Email.Mapi.MapiTask)tmsg.ToMapiMessageItem();
                try
                {
                    msgbx.Body = mst.Body;
                    if (mst.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in mst.Attachments)
                        {
                            try
                            {
                                msgbx.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    msgbx.StartDate = mst.StartDate;
                    msgbx.Subject = mst.Subject;
                    msgbx.DueDate = mst.DueDate;
                }
                catch
                {
                }
                try
                {
                    msgbx.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        //Create folder path in the mailbox
        private Microsoft.Exchange.WebServices.Data.Folder CreateFolderPath(string folpath, string foldertype)
        {
            try
            {
                // Splits on "/", the separator the export joins the path with, and skips empty
                // segments, so leading, trailing or doubled separators add no folders. Example:
                // "Archive/Inbox/Work" gives Archive, then Inbox, then Work.
                string[] fnames = folpath.Split('/');
                // The type is mapped once for the whole path, so every segment created on the way
                // gets the same folder class. Anything not listed maps to "IPM.Note"; "" is kept,
                // and each created segment then takes the class its name gives.
                if (foldertype == "IPF.Appointment" || foldertype == "Calendar")
                    foldertype = "IPM.Appointment";
                else if (foldertype == "Journals" || foldertype == "journal")
                    foldertype = "IPF.Journal";
                else if (foldertype == "Task" || foldertype == "task")
                    foldertype = "IPM.Task";
                else if (foldertype == "Notes" || foldertype == "Sticky Notes")
                    foldertype = "IPM.STICKYNOTE";
                else if (foldertype == "Contact" || foldertype == "contact")
                    foldertype = "IPM.Contact";
                else if (foldertype != "")
                {
                    foldertype = "IPM.Note";
                }

                // The walk starts at MsgFolderRoot, the root of the visible folder tree, so
                // created top folders sit beside Inbox rather than under it.
                Microsoft.Exchange.WebServices.Data.Folder folder = Microsoft.Exchange.WebServices.Data.Folder.Bind(exservices, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.MsgFolderRoot);
                foreach (string x in fnames)
                {
                    if ((string.IsNullOrEmpty(x) == false) && exservices != null)
                    {

                        try
                        {
                            // Only direct children of the current folder are listed, in one page
                            // of up to int.MaxValue entries. Names are compared exactly and
                            // case-sensitively, and if several children match, the last one listed
                            // wins.
                            Microsoft.Exchange.WebServices.Data.FindFoldersResults result = exservices.FindFolders(folder.Id, new Microsoft.Exchange.WebServices.Data.FolderView(int.MaxValue));
                            bool found = false;
                            foreach (Microsoft.Exchange.WebServices.Data.Folder item in result)
                            {
                                if (item.DisplayName == x)
                                {
                                    found = true;
                                    folder = item;
                                }

                            }
                            // A missing segment is created under the current folder and becomes
                            // the parent for the next one.
                            if (found == false)
                            {
                                string folderclass = foldertype;
                                if (foldertype == "")
                                {
                                    if (x == "Tasks")
                                        folderclass = "IPM.Note";
                                    else if (x == "Address Book")
                                        folderclass = "IPM.Contact";
                                    else if (x == "Appointments")
                                        folderclass = "IPM.Appointment";
                                    else if (x == "Journal Entries")
                                        folderclass = "IPF.Journal";
                                    else if (x == "Notes")
                                        folderclass = "IPM.STICKYNOTE";
                                    else if (x == "To-Do List")
                                        folderclass = "IPM.Task";
                                    else
                                    {
                                        folderclass = "IPM.Note";
                                    }
                                }
                                Microsoft.Exchange.WebServices.Data.Folder newf = new Microsoft.Exchange.WebServices.Data.Folder(exservices);
                                newf.DisplayName = x;
                                newf.FolderClass = folderclass;
                                newf.Save(folder.Id);
                                folder = newf;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one segment is reported and the walk continues from the
                            // last folder reached, so the remaining segments are created under
                            // that folder.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // Returns the folder for the last segment reached. Null comes back only from the
                // outer catch, for example when the root bind fails.
                return folder;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        private Microsoft.Exchange.WebServices.Data.Folder ExportMessagesFolder(string folderpath, string foldertype)
        {
            Microsoft.Exchange.WebServices.Data.Folder sourcefolder = null;
            try
            {
                // CreateFolderPath catches its own errors and returns null, so callers must handle
                // a null folder.
                sourcefolder = CreateFolderPath(folderpath, foldertype);
                return sourcefolder;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                sourcefolder = Microsoft.Exchange.WebServices.Data.Folder.Bind(exservices, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
                return sourcefolder;
            }
        }

        //Check Email Validations
        bool CheckEmailValidation(string _strEmail)
        {
            try
            {
                System.Net.Mail.MailAddress _mailAddress = new System.Net.Mail.MailAddress(_strEmail);
                return _mailAddress.Address == _strEmail;
            }
            catch
            {
                return false;
            }
        }

        //Check whether a date lies between two dates
        bool IsDateBetween(DateTime date, DateTime start, DateTime end)
        {
            // Both ends are excluded: a date equal to start or end is not between.
            return start < date && date < end;
        }

        //Convert and export contact to exchange
        void OutlookFormateContact(string formname, MapiContact mcnt)
        {
            try
            {
                if (newfolder2 != null)
                {
                    try
                    {
                        // BgwInitialize sends every class containing "contact", in any case, here,
                        // and each of them is exported as a contact.
                        if (formname.ToLower().Contains("contact"))
                        {
                            OutlookFormatContact(newfolder2.Id, mcnt);
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }

        }
       

        /// <summary>
        /// Get List of all files of a folder
        /// </summary>
        List<SevenZip.ArchiveFileInfo> GetZipFiles(string folderpath)
        {
            List<SevenZip.ArchiveFileInfo> resultfiles = new List<SevenZip.ArchiveFileInfo>();
            int cunt = 0;
            foreach (OLMFileInfo file in currentSourceFile.olmfileInfo)
            {
                // Folder paths must match exactly. For any SoftwareAs other than exactly "Pro",
                // collection stops at the 31st match, so at most 30 files are returned. This
                // comparison is case-sensitive, while BgwInitialize lowercases SoftwareAs before
                // its own check.
                if (folderpath == file.FolderPath)
                {
                    if (this.SoftwareAs != "Pro")
                    {
                        cunt += 1;
                        if (cunt > 30)
                            break;
                    }
                    resultfiles.Add(file.entry);
                }
            }
            return resultfiles;
        }

        /// <summary>
        /// recursively retrieve Only Checked node
        /// </summary>
        void TraverseCheckedTreeNode(List<TreeNode> lTreeNode, TreeNodeCollection Nodes)
        {
            // Unchecked nodes are still descended into, so a checked child under an unchecked
            // parent is returned. The order is depth-first, parent before children.
            foreach (TreeNode itemNode in Nodes)
            {
                if (itemNode.Checked)
                    lTreeNode.Add(itemNode);
                TraverseCheckedTreeNode(lTreeNode, itemNode.Nodes);
            }
        }

        /// <summary>
        /// recursive function to traverse the child nodes of a TreeView, and return a list of checked TreeNode objects.
        /// </summary>
        List<TreeNode> TraverseTreeNode(TreeView tv)
        {
            List<TreeNode> lTreeNode = new List<TreeNode>();
            TraverseCheckedTreeNode(lTreeNode, tv.Nodes);
            return lTreeNode;
        }

        bool InvokeCheckNodeStatus(string path)
        {
            bool found = false;
            // Invoke blocks until the delegate has run on the UI thread, so found is set before it
            // is returned. BtnBack serves only as a handle to that thread.
            if (BtnBack.InvokeRequired)
            {
                BtnBack.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                {
                    List<TreeNode> ls = this.TraverseTreeNode(this.tvFolders);
                    foreach (TreeNode item in ls)
                    {
                        if (item.FullPath == path)
                        {
                            found = true;
                            break;
                        }
                    }
                });
            }
            else
            {
                List<TreeNode> ls = this.TraverseTreeNode(this.tvFolders);
                foreach (TreeNode item in ls)
                {
                    if (item.FullPath == path)
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread. Every control access below goes through Invoke when
        /// required. Exit stays disabled for the whole run.
        /// </summary>
        private void BgwInitialize(object sender, DoWorkEventArgs e)
        {
            if (sourceFileListData.Count > 0)
            {
                if (BtnBack.InvokeRequired)
                {
                    this.BtnBack.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        BtnBack.Enabled = false;
                    });
                }
                else
                {
                    BtnBack.Enabled = false;
                }
                foreach (sourceFileList flist in sourceFileListData)
                {
                    // Each source's folder list and archive are loaded into the shared extractor
                    // before its folders are read. currentSourceFile must be set before
                    // GetZipFiles reads it.
                    obj.ExtractFolderFromList(flist.olmfolderInfo);
                    obj.ExtractZipFile(flist.zipfile);
                    currentSourceFile = flist;
                    //retrieve file name from file path
                    string strFileName = Path.GetFileName(flist.FilePath);
                    // Replace removes ".olm" anywhere in the name. The result becomes the top
                    // mailbox folder for this source.
                    strFileName = strFileName.Replace(".olm", "");
                    strFileName = strFileName.Replace("16-53-21", "");
                    // A missing source file is skipped with no message.
                    if (System.IO.File.Exists(flist.FilePath))
                    {
                        foreach (OLMFolderInfo itemrow in currentSourceFile.olmfolderInfo)
                        {
                            // Only folders whose tree node is checked are exported.
                            if (itemrow.TreeNode.Checked == true)
                            {
                                try
                                {
                                    string path = strFileName + "/" + itemrow.FolderTreePath;
                                    // An empty type lets CreateFolderPath choose the folder class.
                                    // newfolder2 is then the target for every item in this folder.
                                    newfolder2 = ExportMessagesFolder(path, "");
                                    this.fldr = itemrow.FolderPath;
                                    List<SevenZip.ArchiveFileInfo> FileList = new List<SevenZip.ArchiveFileInfo>();
                                    FileList = GetZipFiles(this.fldr);
                                    string tempDir = (tempPath + "\\ConvertedData");
                                    // ConvertedData is emptied before each folder, so the
                                    // extracted files belong to that folder only. A failure to
                                    // clear it is ignored.
                                    if (Directory.Exists(tempDir))
                                    {
                                        try
                                        {
                                            DirectoryInfo di1 = new DirectoryInfo(tempDir);
                                            obj.ClearDirectory(di1);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    obj.SetTempPath(tempPath);
                                    obj.ExtractFileFromList(FileList);
                                    try
                                    {
                                        if (ProgressBarStatus.InvokeRequired)
                                        {
                                            ProgressBarStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                LbProgress.Text = "Calculating Mailbox Size...";
                                                LbProgress.Text = "Processing " + path + "...";
                                                LbProgress.Refresh();
                                                // Maximum is the number of files for this folder, at
                                                // most 30 outside Pro, so Value = i below never
                                                // exceeds it.
                                                ProgressBarStatus.Maximum = FileList.Count();
                                            });
                                        }
                                        else
                                        {
                                            LbProgress.Text = "Calculating Mailbox Size, Please wait...";
                                            LbProgress.Text = "Processing " + path + "...";
                                            LbProgress.Refresh();
                                            ProgressBarStatus.Maximum = FileList.Count();
                                        }
                                        int i = 0;
                                        foreach (SevenZip.ArchiveFileInfo item1 in FileList)
                                        {
                                            MapiMessage mmsg = obj.GetOlmMapiMessage(item1, item1.FileName);
                                            // Together with the cap in GetZipFiles, a folder
                                            // exports at most 30 items unless SoftwareAs is "pro"
                                            // in some casing.
                                            if ((SoftwareAs.ToLower() != "pro") && (i > 29))
                                            {
                                                break;
                                            }
                                            // Any class containing "contact", in any case, takes
                                            // the contact path. Everything else goes through
                                            // ExportMapiItem. An item that throws here is skipped
                                            // and the folder goes on with the next one.
                                            try
                                            {
                                                if (mmsg.MessageClass.ToLower().Contains("contact"))
                                                {
                                                    MapiContact msg = (MapiContact)mmsg.ToMapiMessageItem();
                                                    OutlookFormateContact(mmsg.MessageClass, msg);
                                                }
                                                else
                                                {
                                                    ExportMapiItem(mmsg.MessageClass, mmsg);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            i += 1;
                                            if (label2.InvokeRequired)
                                            {
                                                // Invoke is synchronous, so the delegate sees the
                                                // current i and mmsg.
                                                label2.Invoke((MethodInvoker)delegate ()
                                                {
                                                    try
                                                    {
                                                        // The bar value is updated only on this invoked
                                                        // path; without marshalling, only the label changes.
                                                        ProgressBarStatus.Value = i;
                                                        if (mmsg.Subject != null)
                                                        {
                                                            LbProgress.Text = @"Migrated Message #" + i + " :" + mmsg.Subject.ToString() + "...";
                                                            LbProgress.Refresh();
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                });
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (mmsg.Subject != null)
                                                    {
                                                        LbProgress.Text = @"Migrated Message #" + i + " :" + mmsg.Subject.ToString() + "...";
                                                        LbProgress.Refresh();
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }

                                    }
                                    catch
                                    {
                                    }

                                }
                                catch
                                {
                                }
                            }
                        }

                    }
                }
                // This reset runs once, after all sources. It sits inside the count check, so with
                // no sources the controls keep their state.
                if (BtnBack.InvokeRequired)
                {
                    this.BtnBack.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        BtnBack.Enabled = true;
                        ProgressBarStatus.Value = 0;
                        BtnCancel.Text = "Close";
                        LbProgress.Text = "Migrating Complete...";
                    });
                }
                else
                {
                    BtnBack.Enabled = true;
                    ProgressBarStatus.Value = 0;
                    BtnCancel.Text = "Close";
                    LbProgress.Text = "Migrating Complete...";
                }
                isFinish = true;
            }
            if (this.isFinish == true)
            {
                if (ProgressBarStatus.InvokeRequired)
                {
                    this.ProgressBarStatus.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        this.Close();
                    });
                }
                else
                {
                    this.Close();
                }
            }
            else
                MessageBox.Show("Process not completed, Please try again.", pd.pd_title);
        }

        /// <summary>
        /// Button Connect office365 Event
        /// </summary>
        void BtnConnect_Click(object sender, EventArgs e)
        {
            // The cloud branch requires a well-formed email as user name. The on-premises branch
            // below accepts any user name but needs the impersonation text, which is used as the
            // server host.
            if (rbAzure.Checked)
            {
                if (string.IsNullOrEmpty(TxtU.Text))
                {
                    MessageBox.Show("Please enter admin email/username!", pd.pd_title);
                    TxtU.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtPwd.Text))
                {
                    MessageBox.Show("Please enter admin password!", pd.pd_title);
                    txtPwd.Focus();
                    return;
                }
                if (CheckEmailValidation(TxtU.Text) == false)
                {
                    MessageBox.Show("Please enter valid admin email address!", pd.pd_title);
                    TxtU.Focus();
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                uri = "Office365";
                LbConnect.Visible = true;
                LbConnect.Text = "Connecting...";
                // Blocks here while keeping the form responsive. errorMessage carries the result.
                CheckAndSet(TxtU.Text, txtPwd.Text, cbExchangeVersion.Text, "");
                this.Cursor = Cursors.Default;
                if (string.IsNullOrEmpty(errorMessage))
                {
                    LbConnect.Text = "Connected";
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = true;
                    try
                    {
                        // No RunWorkerCompleted handler is attached, so BgwInitialize restores the
                        // controls itself.
                        BackgroundWorker bgwInitialize1 = new BackgroundWorker();
                        bgwInitialize1.DoWork += BgwInitialize;
                        bgwInitialize1.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    uri = "";
                    LbConnect.Text = "Ready To Start";
                    MessageBox.Show("Invalid Username,Password or URL." + errorMessage + "Please try more than 1 second after you received the error message. ", pd.pd_title);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtMailBox.Text))
                {
                    MessageBox.Show(this, "Please enter impersonation user!", "Information", MessageBoxButtons.OK);
                    txtMailBox.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cbExchangeVersion.Text))
                {
                    MessageBox.Show("Please select exchange version!", pd.pd_title);
                    cbExchangeVersion.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(TxtU.Text))
                {
                    MessageBox.Show("Please enter admin username!", pd.pd_title);
                    TxtU.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtPwd.Text))
                {
                    MessageBox.Show("Please enter password!", pd.pd_title);
                    txtPwd.Focus();
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // This branch sets uri itself, so it does not depend on the radio button handlers.
                uri = "Exchange";
                LbConnect.Text = "Connecting...";
                CheckAndSet(TxtU.Text, txtPwd.Text, cbExchangeVersion.Text, txtMailBox.Text);
                this.Cursor = Cursors.Default;
                if (string.IsNullOrEmpty(errorMessage))
                {
                    LbConnect.Text = "Connected";
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = true;
                    try
                    {
                        BackgroundWorker bgwInitialize1 = new BackgroundWorker();
                        bgwInitialize1.DoWork += BgwInitialize;
                        bgwInitialize1.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    uri = "";
                    MessageBox.Show("Invalid Username,Password or URL/Impersonation user. " + errorMessage + "Please try more than 1 second after you received the error message. ", pd.pd_title);
                }
            }
        }

        /// <summary>
        /// Connect to office365 and check credentials are valid or not
        /// </summary>
        void CheckAndSet(string user, string pass, string sv, string imp)
        {
            userName = user;
            password = pass;
            exchangeVersion = sv;
            serverName = imp;
            result = false;
            errorMessage = "";
            // The check runs on its own thread while this loop pumps messages every 100 ms; a
            // check taking 3 s spins about 30 times.
            System.Threading.Thread th = new System.Threading.Thread(CheckThread);
            th.Start();
            while (th.IsAlive)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // A check that threw before setting result also ends here as a failure.
            if (result == false)
                errorMessage = "Connection failed. ";
        }

        /// <summary>
        /// check thread
        /// </summary>
        void CheckThread()
        {
            try
            {
                // Clearing first means a previous service is never carried over into a new
                // attempt.
                exservices = null;
                result = CheckAccount(userName, password, serverName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Connect to office365
        /// </summary>
        bool CheckAccount(string user, string pass, string server)
        {
            result = false;
            try
            {
                //Office365 account uses the Office365 service url
                if (uri == "Office365")
                {
                    exservices = new ExchangeService();
                    exservices.Credentials = new WebCredentials(user, pass);
                    // Fixed cloud endpoint. The service keeps the managed API's default version,
                    // so cbExchangeVersion is ignored here.
                    exservices.Url = new Uri("https://outlook.office365.com/ews/exchange.asmx");
                    Mailbox mailbx = new Mailbox(user);
                    try
                    {
                        FolderView foldervw = new FolderView(int.MaxValue);
                        // Listing folders under MsgFolderRoot is the credential check: success
                        // means the URL, user and password were accepted.
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, foldervw);
                        result = true;
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message);
                        result = false;
                    }
                }
                //Enterprise account uses the selected exchange version and server
                if (uri == "Exchange")
                {
                    Microsoft.Exchange.WebServices.Data.ExchangeVersion e = GetVersion(exchangeVersion);
                    exservices = new ExchangeService(e);
                    exservices.UseDefaultCredentials = false;
                    exservices.Credentials = new WebCredentials(user, pass);
                    exservices.Url = new Uri(@"https://" + server + "/ews/exchange.asmx");
                    Mailbox mailbx = new Mailbox(user);
                    try
                    {
                        FolderView foldervw = new FolderView(int.MaxValue);
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, foldervw);
                        result = true;
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message);
                        result = false;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Get Service version
        /// </summary>
        private static ExchangeVersion GetVersion(string ver)
        {
            // This default is overwritten on every path. Unknown text, including "" from an empty
            // selection, falls back to Exchange2010_SP1.
            ExchangeVersion version = ExchangeVersion.Exchange2007_SP1;
            if (ver == "Exchange2007_SP1")
            {
                version = ExchangeVersion.Exchange2007_SP1;
            }
            else if (ver == "Exchange2010")
            {
                version = ExchangeVersion.Exchange2010;
            }
            else if (ver == "Exchange2010_SP1")
            {
                version = ExchangeVersion.Exchange2010_SP1;
            }
            else if (ver == "Exchange2010_SP2")
            {
                version = ExchangeVersion.Exchange2010_SP2;
            }
            else if (ver == "Exchange2013")
            {
                version = ExchangeVersion.Exchange2013;
            }
            else if (ver == "Exchange2013_SP1")
            {
                version = ExchangeVersion.Exchange2013_SP1;
            }
            else
            {
                version = ExchangeVersion.Exchange2010_SP1;
            }
            return version;
        }
    }

}
