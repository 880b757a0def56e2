/*
 * Moves items from one or more OLM sources into a mailbox reached through Exchange Web Services,
 * either the Office 365 endpoint or a named Exchange server. On load the form builds a checkbox
 * tree from sourceFileListData, and both tempPath and sourceFileListData must already be set,
 * because Load reads them. Connect validates the fields, then CheckAndSet runs CheckAccount on a
 * helper thread to build the static exservices and probe it. On success a BackgroundWorker runs
 * BgwInitialize, which creates the mailbox folder path for each checked source folder and stores
 * it in targetFolder. It then extracts that folder's entries and sends each MapiMessage to the
 * contact, message, calendar, task or sticky-note converter, all of which save into targetFolder
 * through exservices. Unless SoftwareAs is "Pro", at most 30 items per folder are taken.
 */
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
        /// Every node that BuildTreeView creates below a file root is appended here, and
        /// CheckNodeStatus searches this list by FullPath. Only BuildTreeView adds to it.
        /// </summary>
        List<TreeNode> allocatedNodes = new List<TreeNode>();
        /// <summary>
        /// The source being exported right now. BgwInitialize sets it before calling GetZipFiles,
        /// which reads its olmfileInfo, so it must be assigned first.
        /// </summary>
        sourceFileList currentSourceFile;
        /// <summary>
        /// Chooses the branch in CheckAccount: "Office365" uses the fixed cloud endpoint and
        /// "Exchange" uses the selected version and server. Any other value, including the "" left
        /// after a failed connect, makes CheckAccount do nothing and return false.
        /// </summary>
        string accountType = "Office365";
        /// <summary>
        /// An empty value means the last connection attempt succeeded. CheckAndSet clears it and
        /// sets it again when the probe fails, and BtnConnect_Click decides between starting the
        /// export and showing an error by testing it.
        /// </summary>
        string errorMessage = "";
        /// <summary>
        /// userName, password, exchangeVersion and serverName pass the connect arguments from
        /// CheckAndSet to CheckThread, because the thread start method takes no parameters.
        /// </summary>
        string userName = "";
        string password = "";
        string exchangeVersion = "";
        string serverName = "";
        /// <summary>
        /// Written on the helper thread by CheckThread and CheckAccount. CheckAndSet reads it on
        /// the UI thread only after that thread has ended.
        /// </summary>
        bool result = false; 
        /// <summary>
        /// Holds the OLM folder path whose entries are being exported. GetZipFiles compares it
        /// exactly against each file's FolderPath.
        /// </summary>
        string fldr = "";
        PersonalStorage pst = null;
        /// <summary>
        /// The mailbox folder that receives every item of the folder being exported. ExportMapiItem
        /// and OutlookFormateContact do nothing while it is null, so a failed folder creation skips
        /// all items of that folder.
        /// </summary>
        Microsoft.Exchange.WebServices.Data.Folder targetFolder;
        Microsoft.Exchange.WebServices.Data.Folder parentFolder;
        /// <summary>
        /// Created in Office365_Load with tempPath, then reused by the worker for every source and
        /// folder. The worker calls SetTempPath on it again before each extraction.
        /// </summary>
        OlmLibrary.OlmExtractor olmExtractor;
        /// <summary>
        /// Set to true only at the end of BgwInitialize when at least one source was processed. The
        /// final check uses it to choose between closing the form and showing the "not completed"
        /// message.
        /// </summary>
        bool isFinish = false;

        /// <summary>
        /// Static so the static converters can reach it without a form instance. CheckThread sets
        /// it to null and CheckAccount replaces it on each connect attempt, so every item saved
        /// afterwards goes through the connection made by the latest successful probe.
        /// </summary>
        public static ExchangeService exservices = new ExchangeService();
        public TreeView treeView { get; set; }
        /// <summary>
        /// Exactly "Pro" lifts the 30-item limit in GetZipFiles. BgwInitialize compares it in lower
        /// case, so it must not be null once the export starts.
        /// </summary>
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOLMPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public List<OLMFolderInfo> olmfolderInfo { get; set; }
        public List<OLMFileInfo> olmfileInfo { get; set; }
        public SevenZipExtractor zipfile { get; set; }
        /// <summary>
        /// Must be assigned before the form loads, because BuildTreeView enumerates it during Load
        /// and BgwInitialize loops over it. With an empty list the worker skips the export and
        /// reports that the process did not complete.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        public clsFolderList currentFolderInfo { get; set; }
        /// <summary>
        /// Supplies pd_title, the caption of most message boxes on this form.
        /// </summary>
        public Product pd { get; set; }
        public string Plan { get; set; }
        /// <summary>
        /// The folder for working files: temporary EML files and the ConvertedData directory are
        /// created under it. It must be set before Load, which passes it to the extractor.
        /// </summary>
        public string tempPath { get; set; }

        public Office365()
        {
            // Builds the controls only. Callers set the public properties between construction and
            // showing the form, because Office365_Load reads them.
            InitializeComponent();
        }

        /// <summary>
        /// Form load event
        /// </summary>
        void Office365_Load(object sender, EventArgs e)
        {
            // Builds and expands the tree with every folder type. The form's own file roots are
            // keyed and labelled by file path.
            BuildTreeView("All");
            tvFolders.ExpandAll();
            // FindString does a prefix match and returns the first item that starts with the text,
            // so among "Exchange2013" and "Exchange2013_SP1" it picks index 4, "Exchange2013". The
            // combo box stays disabled until the Enterprise Plan button is chosen.
            cbExchangeVersion.SelectedIndex = cbExchangeVersion.FindString("Exchange2013");
            // BuildTreeView clears the tree first, so this second call replaces the nodes from the
            // first call rather than adding to them.
            BuildTreeView("All");
            tvFolders.ExpandAll();
            // The extractor is created after the tree, but only the worker uses it, so the order
            // between these steps does not matter for it.
            olmExtractor = new OlmLibrary.OlmExtractor();
            olmExtractor.SetTempPath(tempPath);
        }

        /// <summary>
        /// TreeView Folder Selection events
        /// </summary>
        void tvFolders_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked on a child raises AfterCheck again for that child, so the cascade
            // reaches every descendant both through this event and through the recursion in
            // ToggleAllChildNodes. Unchecking a child does not change its parent.
            if (e.Node.Checked)
                ToggleAllChildNodes(e.Node, true);
            else
                ToggleAllChildNodes(e.Node, false);
        }

        //Check or uncheck all child nodes
        bool ToggleAllChildNodes(TreeNode node, bool isChecked)
        {
            // A leaf returns false. Every path in this method returns false, so the early return
            // inside the loop never fires and all descendants are visited.
            if (node.Nodes.Count == 0)
                return false;
            foreach (TreeNode subNode in node.Nodes)
            {
                // Assigning Checked raises AfterCheck for subNode, which calls this method again
                // for its children.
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
            // fields follow it. This handler never changes accountType.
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
            // button is selected. Its else branch then sets accountType to "Exchange" and enables the
            // mailbox fields.
            if (rbAzure.Checked)
            {
                label1.Enabled = false;
                txtMailBox.Enabled = false;
                lbversion.Enabled = false;
                cbExchangeVersion.Enabled = false;
                accountType = "Office365";
            }
            else
            {
                label1.Enabled = true;
                txtMailBox.Enabled = true;
                lbversion.Enabled = true;
                cbExchangeVersion.Enabled = true;
                accountType = "Exchange";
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
            // Name tests run before type tests and the first match wins. For example, a folder
            // named "Calendar" gets 3 even when its type is "IPM.Appointment", because the name
            // test comes earlier. The name matching the form's ProductName gets 0.
            int imgInd = 0;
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
                // Any name and type not caught above returns 10, the same index used for file root
                // nodes.
                imgInd = 10;
            }
            return imgInd;
        }

        //Get List of All Folders
        private void BuildTreeView(string typeFilter)
        {
            // The first file root node uses this starting index. Inside the loops it is
            // overwritten with each segment's image index.
            int imgInd = 10;
            // Each call rebuilds the tree from nothing, so nodes created for folders in an earlier
            // call are no longer shown.
            tvFolders.Nodes.Clear();
            foreach (sourceFileList fl in sourceFileListData)
            {
                // The root for a source uses its FilePath as both key and text. Checking it raises
                // AfterCheck while it has no children yet, so nothing cascades at this point.
                TreeNode fileNode = tvFolders.Nodes.Add(fl.FilePath, fl.FilePath, imgInd, imgInd);
                fileNode.Checked = true;
                // Folder paths are split on the platform separator, which is the backslash on
                // Windows, so FullPath values must use that character to produce more than one
                // level.
                char separator = Path.DirectorySeparatorChar;
                foreach (clsFolderList folder in fl.FolderList)
                {
                    // The filter strings are compared case-sensitively: "All", "contact",
                    // "Calendar", "Notes", "task" and "journal". Every branch except "All" also
                    // requires the lower-cased folder.type to contain the matching word. Any other
                    // filter value adds only the file roots.
                    if (typeFilter == "All")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        if (folderfullpath != null)
                        {
                            // Removing the file path leaves the part inside the source. Example:
                            // FilePath "C:\a.olm" and FullPath "C:\a.olm\Inbox\Work" give
                            // "\Inbox\Work". Split then yields "", "Inbox" and "Work", and the
                            // empty piece is skipped.
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    // The key is the running path with a trailing separator. For
                                    // the example above, "Inbox" gets key "Inbox\" and "Work" gets
                                    // key "Inbox\Work\", so the same name under different parents
                                    // gets different keys.
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    // Find searches all descendants of this file root by key, so
                                    // an existing segment is reused and new segments hang under
                                    // it. After each segment, segmentNode is the node for that segment.
                                    var matches = fileNode.Nodes.Find(nodeKey, true);
                                    // Find runs only below this file's root, so the same folder
                                    // path in two sources produces separate nodes under each root.
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            // The first new segment of a path hangs directly under
                                            // the file root. Later new segments hang under the
                                            // node found or created for the previous segment.
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            // folder.TreeNode is set only when a node is created.
                                            // If the whole path already existed it keeps its
                                            // previous value; for a new multi-level path it ends
                                            // on the deepest node.
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        // An existing node is reused, and later segments of this
                                        // path are added beneath it.
                                        segmentNode = matches[0];
                                    }
                                    // Each segment on the path is expanded, whether it was just
                                    // created or already existed, so the path is open down to its
                                    // deepest folder.
                                    segmentNode.Expand();
                                }
                            }
                        }
                    }
                    else if (typeFilter == "contact")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        // The same walk as the "All" branch, but only for folders whose
                        // lower-cased type contains "contact". For example, "IPM.Contact"
                        // qualifies and "IPM.Note" does not.
                        if (folderfullpath != null && folder.type.ToLower().Contains("contact"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    var matches = fileNode.Nodes.Find(nodeKey , true);
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        segmentNode = matches[0];
                                    }
                                    segmentNode.Expand();
                                }
                            }
                        }
                    }
                    else if (typeFilter == "Calendar")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        // Only folders whose lower-cased type contains "calendar" are added. This
                        // filter value is written with a capital C, unlike "contact".
                        if (folderfullpath != null && folder.type.ToLower().Contains("calendar"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    var matches = fileNode.Nodes.Find(nodeKey, true);
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        segmentNode = matches[0];
                                    }
                                    segmentNode.Expand();
                                }
                            }
                        }
                    }
                    else if (typeFilter == "Notes")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        // Lower-cased type must contain "note". That includes "ipm.stickynote" and
                        // also "ipm.note", so ordinary mail folders pass this filter.
                        if (folderfullpath != null && folder.type.ToLower().Contains("note"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    var matches = fileNode.Nodes.Find(nodeKey, true);
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        segmentNode = matches[0];
                                    }
                                    segmentNode.Expand();
                                }
                            }
                        }
                    }
                    else if (typeFilter == "task")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        // Lower-cased type must contain "task". Apart from that test, the path
                        // walk is the same as in the other branches.
                        if (folderfullpath != null && folder.type.ToLower().Contains("task"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    var matches = fileNode.Nodes.Find(nodeKey, true);
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        segmentNode = matches[0];
                                    }
                                    segmentNode.Expand();
                                }
                            }
                        }
                    }
                    else if (typeFilter == "journal")
                    {
                        string nodeKey = "";
                        TreeNode segmentNode = null;
                        string folderfullpath = folder.FullPath;
                        // Lower-cased type must contain "journal". This is the last filter branch.
                        // Folders that pass no branch add no nodes.
                        if (folderfullpath != null && folder.type.ToLower().Contains("journal"))
                        {
                            folderfullpath = folderfullpath.Replace(fl.FilePath, "");
                            foreach (string name in folderfullpath.Split(separator))
                            {
                                if (name != "")
                                {
                                    nodeKey += name + separator;
                                    imgInd = GetImageIndex(name, folder.type);
                                    var matches = fileNode.Nodes.Find(nodeKey, true);
                                    if (matches.Length == 0)
                                    {
                                        if (segmentNode == null)
                                        {
                                            segmentNode = fileNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                        else
                                        {
                                            segmentNode = segmentNode.Nodes.Add(nodeKey, name, imgInd, imgInd);
                                            allocatedNodes.Add(segmentNode);
                                            segmentNode.Checked = true;
                                            folder.TreeNode = segmentNode;
                                        }
                                    }
                                    else
                                    {
                                        segmentNode = matches[0];
                                    }
                                    segmentNode.Expand();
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
            // Returns the Checked state of the first allocated node whose FullPath equals path,
            // and false when no node matches. FullPath joins node Text values, not keys, using the
            // tree's PathSeparator, so path must be written with that separator and start at the
            // file root text.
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
                // The message goes through an EML file because EWS receives its MIME bytes. The
                // name adds a hex number from GetFormNumber, for example "Test1A2B3C.eml" under
                // tempPath.
                string outfile = tempPath + "\\Test" + GetFormNumber() + ".eml";
                mmsg.Save(outfile, SaveOptions.DefaultEml);
                Microsoft.Exchange.WebServices.Data.EmailMessage message = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);

                using (FileStream fs = new FileStream(outfile, FileMode.Open, FileAccess.Read))
                {
                    // Read may return fewer bytes than requested, so the loop keeps reading until
                    // the whole length is filled. It stops if Read returns 0, and the buffer then
                    // keeps its remaining bytes as zeros.
                    byte[] data = new byte[fs.Length];
                    int remaining = (int)fs.Length;
                    int offset = 0;
                    while (remaining > 0)
                    {
                        int bytes = fs.Read(data, offset, remaining);
                        if (bytes == 0)
                            break;
                        offset += bytes;
                        remaining -= bytes;
                    }
                    // The whole file becomes the new item's MIME content, tagged with the UTF-8
                    // character set.
                    message.MimeContent = new MimeContent("UTF-8", data);
                    fs.Close();
                }
                // Declares the extended property with tag 3591 as an integer so it can be set on
                // the item before the first save.
                ExtendedPropertyDefinition PidTagMessageFlags = new ExtendedPropertyDefinition(3591, Microsoft.Exchange.WebServices.Data.MapiPropertyType.Integer);
                message.SetExtendedProperty(PidTagMessageFlags, 1);   // readed = 1, unread = 0
                try
                {
                    // Save creates the item in the folder given by fid. The temp file is deleted
                    // only after a successful save. A failed save is swallowed, and the temp file
                    // remains in tempPath.
                    message.Save(fid);
                    File.Delete(outfile);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // Failures while writing or reading the EML are shown to the user, and the export
                // then continues with the next item.
                MessageBox.Show(ex.Message);
            }
        }

        //Get unique number for temporary file name
        public string GetFormNumber()
        {
            // Turns a fresh GUID into a short hex string by XOR-ing its four 32-bit words into one
            // uint. Example: words 1, 2, 4 and 8 give 15, printed as "F". The result has one to
            // eight uppercase hex digits with no leading zeros.
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint number = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4) ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return number.ToString("X");
        }

        //Export item to exchange depending on message class
        void ExportMapiItem(string formname, MapiMessage mmsg)
        {
            try
            {
                // With no target folder nothing is exported, and the item is skipped silently.
                if (targetFolder != null)
                {
                    try
                    {
                        // Classes are matched exactly in two spellings. Any other class, such as a
                        // mail subclass or a lower-case variant, takes the final branch and is
                        // saved as a MIME message. Exceptions from the converters are swallowed
                        // here.
                        if (formname == "IPM.Note" || formname == "IPM.NOTE")
                        {
                            OutlookFormatMessage(targetFolder.Id, mmsg);
                        }
                        else if (formname == "IPM.Appointment" || formname == "IPM.APPOINTMENT")
                        {
                            Convert_Export_Calender(targetFolder.Id, mmsg);
                        }
                        else if (formname == "IPM.Task" || formname == "IPM.TASK")
                        {
                            // Calls the two-argument overload of Convert_Export_Tasks, which uses
                            // the static exservices.
                            Convert_Export_Tasks(targetFolder.Id, mmsg);
                        }
                        else if (formname == "IPM.STICKYNOTE" || formname == "IPM.StickyNote")
                        {
                            Convert_Export_Notes(targetFolder.Id, mmsg);
                        }
                        else
                        {
                            OutlookFormatMessage(targetFolder.Id, mmsg);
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
                // Builds an EWS contact field by field from the MAPI contact. Each group of fields
                // has its own try, so a failure in one group loses only that group, and the
                // contact is still saved at the end.
                Microsoft.Exchange.WebServices.Data.Contact contact = new Microsoft.Exchange.WebServices.Data.Contact(exservices);
                Aspose.Email.Mapi.MapiContact mapiContact = new MapiContact();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry homeAddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry businessAddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry otherAddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.EmailAddress email1 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email2 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email3 = new Microsoft.Exchange.WebServices.Data.EmailAddress();

                // The MapiContact created above is replaced by the caller's contact, which is the
                // one actually read.
                mapiContact = mcnt;

                /*NameInfo*/
                string DisplayName = mapiContact.NameInfo.DisplayName;
                // A null or empty display name is not copied.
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
                    // The three name parts are copied even when null. FileAsMapping then makes the
                    // file-as value "Surname, GivenName".
                    contact.GivenName = mapiContact.NameInfo.GivenName;
                    contact.MiddleName = mapiContact.NameInfo.MiddleName;
                    contact.Surname = mapiContact.NameInfo.Surname;
                    contact.FileAsMapping = FileAsMapping.SurnameCommaGivenName;
                }
                catch
                {
                }
                /*Professional Infos*/
                try
                {
                    // Each professional field is copied only when non-empty, so empty source
                    // values leave the EWS properties unset rather than blank.
                    string company = mapiContact.ProfessionalInfo.CompanyName;
                    if (!string.IsNullOrEmpty(company))
                        contact.CompanyName = company;

                    string dept = mapiContact.ProfessionalInfo.DepartmentName;
                    if (!string.IsNullOrEmpty(dept))
                        contact.Department = dept;

                    string manager = mapiContact.ProfessionalInfo.ManagerName;
                    if (!string.IsNullOrEmpty(manager))
                        contact.Manager = manager;

                    string office = mapiContact.ProfessionalInfo.OfficeLocation;
                    if (!string.IsNullOrEmpty(office))
                        contact.OfficeLocation = office;

                    string profession = mapiContact.ProfessionalInfo.Profession;
                    if (!string.IsNullOrEmpty(profession))
                        contact.Profession = profession;

                    string title = mapiContact.ProfessionalInfo.Title;
                    if (!string.IsNullOrEmpty(title))
                        contact.JobTitle = title;

                    string assistant = mapiContact.ProfessionalInfo.Assistant;
                    if (!string.IsNullOrEmpty(assistant))
                        contact.AssistantName = assistant;
                    /*Professional Infos Ends*/
                    /*PersonalInfo*/
                    string hWeb = mapiContact.PersonalInfo.PersonalHomePage;

                    // Only the business home page and the spouse name are written to the contact
                    // here.
                    string bWeb = mapiContact.PersonalInfo.BusinessHomePage;
                    if (!string.IsNullOrEmpty(bWeb))
                        contact.BusinessHomePage = bWeb;

                    string spouse = mapiContact.PersonalInfo.SpouseName;
                    if (!string.IsNullOrEmpty(spouse))
                        contact.SpouseName = spouse;
                    /*PersonalInfo Ends*/
                    /*Physical Address starts*/
                    string hAddr = mapiContact.PhysicalAddresses.HomeAddress.Address;
                    if (!string.IsNullOrEmpty(hAddr))
                        homeAddress.Street = hAddr;

                    string hLocale = mapiContact.PhysicalAddresses.HomeAddress.City;
                    if (!string.IsNullOrEmpty(hLocale))
                        homeAddress.City = hLocale;

                    string hCountry = mapiContact.PhysicalAddresses.HomeAddress.Country;
                    if (!string.IsNullOrEmpty(hCountry))
                        homeAddress.CountryOrRegion = hCountry;

                    string hCntryCod = mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
                    // The home country code fills CountryOrRegion only when the country name is
                    // empty, so the name wins when both are present.
                    if (!string.IsNullOrEmpty(hCntryCod) && string.IsNullOrEmpty(hCountry))
                        homeAddress.CountryOrRegion = hCntryCod;

                    string hZip = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                    if (!string.IsNullOrEmpty(hZip))
                        homeAddress.PostalCode = hZip;

                    string hPOBox = mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;

                    string hReg = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(hReg))
                        homeAddress.State = hReg;

                    string homeStreet = mapiContact.PhysicalAddresses.HomeAddress.Street;
                    if (!string.IsNullOrEmpty(homeStreet))
                        homeAddress.Street = homeStreet;

                    // Work address fields follow the same order as the home address. Street
                    // replaces Address when both are set, and the country name alone fills
                    // CountryOrRegion.
                    string wAddr = mapiContact.PhysicalAddresses.WorkAddress.Address;
                    if (!string.IsNullOrEmpty(wAddr))
                        businessAddress.Street = wAddr;

                    string wLocale = mapiContact.PhysicalAddresses.WorkAddress.City;
                    if (!string.IsNullOrEmpty(wLocale))
                        businessAddress.City = wLocale;

                    string wCountry = mapiContact.PhysicalAddresses.WorkAddress.Country;
                    if (!string.IsNullOrEmpty(wCountry))
                        businessAddress.CountryOrRegion = wCountry;

                    string wCntryCod = mapiContact.PhysicalAddresses.WorkAddress.CountryCode;

                    string wZip = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                    if (!string.IsNullOrEmpty(wZip))
                        businessAddress.PostalCode = wZip;

                    string wPOBox = mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;

                    string wReg = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(wReg))
                        businessAddress.State = wReg;

                    string workStreet = mapiContact.PhysicalAddresses.WorkAddress.Street;
                    if (!string.IsNullOrEmpty(workStreet))
                        businessAddress.Street = workStreet;

                    // The other address uses the same order: Address, then City, Country,
                    // PostalCode and State, with Street last so that it wins over Address.
                    string oAddr = mapiContact.PhysicalAddresses.OtherAddress.Address;
                    if (!string.IsNullOrEmpty(oAddr))
                        otherAddress.Street = oAddr;

                    string oLocale = mapiContact.PhysicalAddresses.OtherAddress.City;
                    if (!string.IsNullOrEmpty(oLocale))
                        otherAddress.City = oLocale;

                    string oCountry = mapiContact.PhysicalAddresses.OtherAddress.Country;
                    if (!string.IsNullOrEmpty(oCountry))
                        otherAddress.CountryOrRegion = oCountry;

                    string oCntryCod = mapiContact.PhysicalAddresses.OtherAddress.CountryCode;

                    string oZip = mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
                    if (!string.IsNullOrEmpty(oZip))
                        otherAddress.PostalCode = oZip;

                    string oPOBox = mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;

                    string oReg = mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(oReg))
                        otherAddress.State = oReg;

                    string oStreet = mapiContact.PhysicalAddresses.OtherAddress.Street;
                    if (!string.IsNullOrEmpty(oStreet))
                        otherAddress.Street = oStreet;

                    /*Copying Physical Address*/
                    contact.PhysicalAddresses[PhysicalAddressKey.Home] = homeAddress;
                    contact.PhysicalAddresses[PhysicalAddressKey.Business] = businessAddress;
                    contact.PhysicalAddresses[PhysicalAddressKey.Other] = otherAddress;
                }
                catch
                {
                }
                /*Physical Address ends*/
                /*Electronic Address starts*/
                try
                {
                    // An email slot is written only when it has a display name or an address. For
                    // example, a contact with only Email2 filled gets only EmailAddress2.
                    bool hasEmail1 = false;
                    string name1 = mapiContact.ElectronicAddresses.Email1.DisplayName;
                    if (!string.IsNullOrEmpty(name1))
                    {
                        email1.Name = name1;
                        hasEmail1 = true;
                    }

                    string address1 = mapiContact.ElectronicAddresses.Email1.EmailAddress;
                    if (!string.IsNullOrEmpty(address1))
                    {
                        email1.Address = address1;
                        hasEmail1 = true;
                    }
                    bool hasEmail2 = false;
                    string name2 = mapiContact.ElectronicAddresses.Email2.DisplayName;
                    if (!string.IsNullOrEmpty(name2))
                    {
                        email2.Name = name2;
                        hasEmail2 = true;
                    }

                    string address2 = mapiContact.ElectronicAddresses.Email2.EmailAddress;
                    if (!string.IsNullOrEmpty(address2))
                    {
                        email2.Address = address2;
                        hasEmail2 = true;
                    }

                    bool hasEmail3 = false;
                    string name3 = mapiContact.ElectronicAddresses.Email3.DisplayName;
                    if (!string.IsNullOrEmpty(name3))
                    {
                        email3.Name = name3;
                        hasEmail3 = true;
                    }

                    string address3 = mapiContact.ElectronicAddresses.Email3.EmailAddress;
                    if (!string.IsNullOrEmpty(address3))
                    {
                        email3.Address = address3;
                        hasEmail3 = true;
                    }
                    if (hasEmail1)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress1] = email1;
                    if (hasEmail2)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress2] = email2;
                    if (hasEmail3)
                        contact.EmailAddresses[EmailAddressKey.EmailAddress3] = email3;
                }
                catch
                {
                }
                /*Electronic Address ends*/
                /*Telephone Number starts*/
                try
                {
                    // Each phone key is assigned only for a non-empty number. The two fax numbers
                    // come from ElectronicAddresses rather than Telephones.
                    string assistantPhone = mapiContact.Telephones.AssistantTelephoneNumber;
                    if (!string.IsNullOrEmpty(assistantPhone))
                        contact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = assistantPhone;
                    string business2Phone = mapiContact.Telephones.Business2TelephoneNumber;
                    if (!string.IsNullOrEmpty(business2Phone))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = business2Phone;
                    string businessPhone = mapiContact.Telephones.BusinessTelephoneNumber;
                    if (!string.IsNullOrEmpty(businessPhone))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = businessPhone;
                    string callbackPhone = mapiContact.Telephones.CallbackTelephoneNumber;
                    if (!string.IsNullOrEmpty(callbackPhone))
                        contact.PhoneNumbers[PhoneNumberKey.Callback] = callbackPhone;
                    string homeFax = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                    if (!string.IsNullOrEmpty(homeFax))
                    {
                        contact.PhoneNumbers[PhoneNumberKey.HomeFax] = homeFax;
                    }
                    string businessFax = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (!string.IsNullOrEmpty(businessFax))
                        contact.PhoneNumbers[PhoneNumberKey.BusinessFax] = businessFax;
                    string carPhone = mapiContact.Telephones.CarTelephoneNumber;
                    if (!string.IsNullOrEmpty(carPhone))
                        contact.PhoneNumbers[PhoneNumberKey.CarPhone] = carPhone;
                    string companyMainPhone = mapiContact.Telephones.CompanyMainTelephoneNumber;
                    if (!string.IsNullOrEmpty(companyMainPhone))
                        contact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = companyMainPhone;
                    string home2Phone = mapiContact.Telephones.Home2TelephoneNumber;
                    if (!string.IsNullOrEmpty(home2Phone))
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone2] = home2Phone;

                    string homePhone = mapiContact.Telephones.HomeTelephoneNumber;
                    if (!string.IsNullOrEmpty(homePhone))
                        contact.PhoneNumbers[PhoneNumberKey.HomePhone] = homePhone;

                    string isdnNumber = mapiContact.Telephones.IsdnNumber;
                    if (!string.IsNullOrEmpty(isdnNumber))
                        contact.PhoneNumbers[PhoneNumberKey.Isdn] = isdnNumber;

                    string mobilePhone = mapiContact.Telephones.MobileTelephoneNumber;
                    if (!string.IsNullOrEmpty(mobilePhone))
                        contact.PhoneNumbers[PhoneNumberKey.MobilePhone] = mobilePhone;

                    string otherPhone = mapiContact.Telephones.OtherTelephoneNumber;
                    if (!string.IsNullOrEmpty(otherPhone))
                        contact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = otherPhone;

                    string pagerNumber = mapiContact.Telephones.PagerTelephoneNumber;
                    if (!string.IsNullOrEmpty(pagerNumber))
                        contact.PhoneNumbers[PhoneNumberKey.Pager] = pagerNumber;

                    string primaryPhone = mapiContact.Telephones.PrimaryTelephoneNumber;
                    if (!string.IsNullOrEmpty(primaryPhone))
                        contact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = primaryPhone;

                    string radioPhone = mapiContact.Telephones.RadioTelephoneNumber;
                    if (!string.IsNullOrEmpty(radioPhone))
                        contact.PhoneNumbers[PhoneNumberKey.RadioPhone] = radioPhone;

                    string telexNumber = mapiContact.Telephones.TelexNumber;
                    if (!string.IsNullOrEmpty(telexNumber))
                        contact.PhoneNumbers[PhoneNumberKey.Telex] = telexNumber;
                    string ttyTddPhone = mapiContact.Telephones.TtyTddPhoneNumber;
                    if (!string.IsNullOrEmpty(ttyTddPhone))
                        contact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = ttyTddPhone;

                    /*Copying Others*/
                    string Initials = mapiContact.NameInfo.Initials;
                    if (!string.IsNullOrEmpty(Initials))
                    {
                        contact.Initials = Initials;
                    }

                    string nickName = mapiContact.NameInfo.Nickname;
                    if (!string.IsNullOrEmpty(nickName))
                        contact.NickName = nickName;

                    string Body = mapiContact.Body;
                    if (!string.IsNullOrEmpty(Body))
                        contact.Body = Body;
                }
                catch
                {
                }
                try
                {
                    // A failed save is swallowed, so a contact that the server rejects is silently
                    // dropped.
                    contact.Save(fid);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // Shown only for failures outside the field groups, such as building the EWS
                // objects.
                MessageBox.Show(ex.Message);
            }

        }

        //Convert and export calender to exchange
        static void Convert_Export_Calender(Microsoft.Exchange.WebServices.Data.FolderId fid, MapiMessage tmsg)
        {
            try
            {
                // Creates the appointment on the static exservices. The MapiCalendar built on the
                // next line is replaced by the cast result.
                Microsoft.Exchange.WebServices.Data.Appointment appointment = new Microsoft.Exchange.WebServices.Data.Appointment(exservices);
                Aspose.Email.Mapi.MapiCalendar cal = new MapiCalendar();
                try
                {
                    // If the item does not convert to a MapiCalendar, the cast throws, all field
                    // copying is skipped, and the appointment is still saved with no fields set.
                    cal = (Aspose.Email.Mapi.MapiCalendar)tmsg.ToMapiMessageItem();
                    appointment.Body = cal.Body;
                    if (cal.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in cal.Attachments)
                        {
                            try
                            {
                                // Each attachment is added on its own, so one that fails is
                                // dropped and the rest are kept.
                                appointment.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The fields are set in this order. If one throws, the ones after it stay
                    // unset, and the appointment is saved with what was set so far.
                    appointment.Start = cal.StartDate;
                    appointment.Subject = cal.Subject;
                    appointment.Location = cal.Location;
                    appointment.End = cal.EndDate;
                }
                catch
                {
                }
                try
                {
                    // Save failures are swallowed, and the caller gets no sign that the item was
                    // lost.
                    appointment.Save(fid);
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
                // A sticky note is saved as an EWS message whose ItemClass is changed, with the
                // MAPI body copied as plain text.
                Microsoft.Exchange.WebServices.Data.EmailMessage note = new Microsoft.Exchange.WebServices.Data.EmailMessage(exservices);
                try
                {
                    note.Body = new Microsoft.Exchange.WebServices.Data.MessageBody(Microsoft.Exchange.WebServices.Data.BodyType.Text, tmsg.Body);
                    note.ItemClass = "IPM.StickyNote";
                    note.Subject = tmsg.Subject;
                }
                catch
                {
                }
                try
                {
                    // Any failure in saving is swallowed like in the other converters.
                    note.Save(fid);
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

            try
            {
                // Uses the service passed in, which hides the static exservices inside this
                // overload.
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                Aspose.Email.Mapi.MapiTask mapiTask = new MapiTask();
                // Here the cast is outside the inner try, so an item that is not a task reaches
                // the outer catch and nothing is saved. The calendar converter, by contrast, saves
                // an empty item in that case.
                mapiTask = (Aspose.Email.Mapi.MapiTask)tmsg.ToMapiMessageItem();
                try
                {
                    task.Body = mapiTask.Body;
                    if (mapiTask.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in mapiTask.Attachments)
                        {

                            try
                            {
                                // Attachments that fail to add are skipped one by one.
                                task.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Start date, subject and due date are copied in order. A failure stops the
                    // copy at that field, but the task is still saved.
                    task.StartDate = mapiTask.StartDate;
                    task.Subject = mapiTask.Subject;
                    task.DueDate = mapiTask.DueDate;
                }
                catch
                {
                }
                try
                {
                    task.Save(fid);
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
                // Same as the overload above, but it uses the static exservices. ExportMapiItem
                // calls this version.
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                Aspose.Email.Mapi.MapiTask mapiTask = new MapiTask();
                // The cast throws for items that are not tasks, and the outer catch then skips the
                // item without saving anything.
                mapiTask = (Aspose.Email.Mapi.MapiTask)tmsg.ToMapiMessageItem();
                try
                {
                    task.Body = mapiTask.Body;
                    if (mapiTask.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment item in mapiTask.Attachments)
                        {
                            try
                            {
                                // Each attachment is added inside its own try.
                                task.Attachments.AddFileAttachment(item.FileName, item.BinaryData);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // If one of these assignments throws, the task is saved with the fields set up
                    // to that point.
                    task.StartDate = mapiTask.StartDate;
                    task.Subject = mapiTask.Subject;
                    task.DueDate = mapiTask.DueDate;
                }
                catch
                {
                }
                try
                {
                    task.Save(fid);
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

                // The walk starts at the mailbox's top of information store, so a path like
                // "mail/Inbox/Work" becomes three nested folders under that root, not under the
                // Inbox.
                Microsoft.Exchange.WebServices.Data.Folder folder = Microsoft.Exchange.WebServices.Data.Folder.Bind(exservices, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.MsgFolderRoot);
                foreach (string folderName in fnames)
                {
                    // Empty segments and a null service skip the segment, and the walk stays at
                    // the current folder.
                    if ((string.IsNullOrEmpty(folderName) == false) && exservices != null)
                    {

                        try
                        {
                            // All child folders of the current folder are listed at once. A name
                            // matches only if it is exactly equal, case included. When several
                            // children share the name, the last one listed is used.
                            Microsoft.Exchange.WebServices.Data.FindFoldersResults subfolders = exservices.FindFolders(folder.Id, new Microsoft.Exchange.WebServices.Data.FolderView(int.MaxValue));
                            bool found = false;
                            foreach (Microsoft.Exchange.WebServices.Data.Folder item in subfolders)
                            {
                                if (item.DisplayName == folderName)
                                {
                                    found = true;
                                    folder = item;
                                }

                            }
                            // When no child has this name, a new folder is created under the
                            // current one and becomes the parent for the next segment.
                            if (found == false)
                            {
                                string folderclass = foldertype;
                                // This lookup runs only when the caller passed "". Note that
                                // "Tasks" is given "IPM.Note" here, while "To-Do List" is given
                                // "IPM.Task".
                                if (foldertype == "")
                                {
                                    if (folderName == "Tasks")
                                        folderclass = "IPM.Note";
                                    else if (folderName == "Address Book")
                                        folderclass = "IPM.Contact";
                                    else if (folderName == "Appointments")
                                        folderclass = "IPM.Appointment";
                                    else if (folderName == "Journal Entries")
                                        folderclass = "IPF.Journal";
                                    else if (folderName == "Notes")
                                        folderclass = "IPM.STICKYNOTE";
                                    else if (folderName == "To-Do List")
                                        folderclass = "IPM.Task";
                                    else
                                    {
                                        folderclass = "IPM.Note";
                                    }
                                }
                                Microsoft.Exchange.WebServices.Data.Folder newFolder = new Microsoft.Exchange.WebServices.Data.Folder(exservices);
                                newFolder.DisplayName = folderName;
                                newFolder.FolderClass = folderclass;
                                // The new folder is saved as a child of the current folder, and
                                // its Id is filled in by the save, which is why the next segment
                                // can use it as a parent.
                                newFolder.Save(folder.Id);
                                folder = newFolder;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one segment is reported and the walk goes on. The next
                            // segment is then looked up or created under the last folder that
                            // worked.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // Returns the deepest folder reached. When the path has no non-empty segments,
                // that is the root itself.
                return folder;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Null is returned when binding the root fails. The caller stores it in
                // targetFolder, and all items of that folder are then skipped.
                return null;
            }
        }

        private Microsoft.Exchange.WebServices.Data.Folder ExportMessagesFolder(string folderpath, string foldertype)
        {
            try
            {
                // CreateFolderPath catches its own exceptions and returns null on failure, so the
                // Inbox fallback below applies only to exceptions that escape it.
                return CreateFolderPath(folderpath, foldertype);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return Microsoft.Exchange.WebServices.Data.Folder.Bind(exservices, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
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
            // Both ends are excluded: a date equal to start or end returns false.
            return start < date && date < end;
        }

        //Convert and export contact to exchange
        void OutlookFormateContact(string formname, MapiContact mcnt)
        {
            try
            {
                // Nothing happens without a target folder, and any failure from the converter is
                // swallowed.
                if (targetFolder != null)
                {
                    try
                    {
                        // BgwInitialize sends every class containing "contact", in any case, here,
                        // and each of them is exported as a contact.
                        if (formname.ToLower().Contains("contact"))
                        {
                            OutlookFormatContact(targetFolder.Id, mcnt);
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
            // Collects the archive entries whose FolderPath equals folderpath exactly, from
            // currentSourceFile, which must already be set.
            List<SevenZip.ArchiveFileInfo> resultfiles = new List<SevenZip.ArchiveFileInfo>();
            int cunt = 0;
            foreach (OLMFileInfo file in currentSourceFile.olmfileInfo)
            {
                if (folderpath == file.FolderPath)
                {
                    // The limit is skipped only when SoftwareAs is exactly "Pro". The counter
                    // rises before the check, so the 31st match breaks and at most 30 entries are
                    // returned. With "pro" this list is still limited, while the loop in
                    // BgwInitialize, which lower-cases the value, is not.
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
            // Pre-order walk: a checked node is added before its children, and children are
            // visited even when their parent is unchecked, so a checked child under an unchecked
            // parent is still included.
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
            // The result lists the checked nodes from all roots in tree order.
            List<TreeNode> lTreeNode = new List<TreeNode>();
            TraverseCheckedTreeNode(lTreeNode, tv.Nodes);
            return lTreeNode;
        }

        bool InvokeCheckNodeStatus(string path)
        {
            bool found = false;
            // Invoke runs the delegate on the UI thread and waits for it, so found is already set
            // when this method returns. Both branches check whether any checked node's FullPath
            // equals path.
            if (BtnBack.InvokeRequired)
            {
                BtnBack.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                {
                    List<TreeNode> checkedNodes = this.TraverseTreeNode(this.tvFolders);
                    foreach (TreeNode item in checkedNodes)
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
                List<TreeNode> checkedNodes = this.TraverseTreeNode(this.tvFolders);
                foreach (TreeNode item in checkedNodes)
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

        private void BgwInitialize(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread. Every control change goes through Invoke when
            // InvokeRequired is true. With no sources, nothing runs, isFinish stays false, and the
            // message at the end is shown.
            if (sourceFileListData.Count > 0)
            {
                if (BtnBack.InvokeRequired)
                {
                    this.BtnBack.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        // Exit is disabled for the whole export and enabled again at the end.
                        BtnBack.Enabled = false;
                    });
                }
                else
                {
                    BtnBack.Enabled = false;
                }
                foreach (sourceFileList flist in sourceFileListData)
                {
                    // For each source, the extractor first reads the folder list and the archive,
                    // and currentSourceFile is set before any folder of that source calls
                    // GetZipFiles.
                    olmExtractor.ExtractFolderFromList(flist.olmfolderInfo);
                    olmExtractor.ExtractZipFile(flist.zipfile);
                    currentSourceFile = flist;
                    //retrieve file name from file path
                    string strFileName = Path.GetFileName(flist.FilePath);
                    // Replace removes every occurrence, not just a suffix. For example, "mail.olm"
                    // becomes "mail". The result names the top mailbox folder for this source.
                    strFileName = strFileName.Replace(".olm", "");
                    strFileName = strFileName.Replace("16-53-21", "");
                    // A source whose file no longer exists is skipped without a message.
                    if (System.IO.File.Exists(flist.FilePath))
                    {
                        foreach (OLMFolderInfo itemrow in currentSourceFile.olmfolderInfo)
                        {
                            // A folder is exported only when the tree node stored with it is
                            // checked.
                            if (itemrow.TreeNode.Checked == true)
                            {
                                try
                                {
                                    // The mailbox path joins the source name and the folder's tree
                                    // path with "/", the separator CreateFolderPath splits on. For
                                    // example, "mail" and "Inbox/Work" give "mail/Inbox/Work".
                                    string path = strFileName + "/" + itemrow.FolderTreePath;
                                    // An empty type lets CreateFolderPath choose the folder class.
                                    // targetFolder is then the target for every item in this folder.
                                    targetFolder = ExportMessagesFolder(path, "");
                                    this.fldr = itemrow.FolderPath;
                                    // Takes this folder's entries, at most 30 unless SoftwareAs is
                                    // "Pro".
                                    List<SevenZip.ArchiveFileInfo> FileList = GetZipFiles(this.fldr);
                                    string tempDir = (tempPath + "\\ConvertedData");
                                    if (Directory.Exists(tempDir))
                                    {
                                        try
                                        {
                                            // ConvertedData under tempPath is emptied before each
                                            // folder's extraction. A failure to clear it is
                                            // ignored, and the export goes on.
                                            olmExtractor.ClearDirectory(new DirectoryInfo(tempDir));
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    olmExtractor.SetTempPath(tempPath);
                                    olmExtractor.ExtractFileFromList(FileList);
                                    try
                                    {
                                        if (ProgressBarStatus.InvokeRequired)
                                        {
                                            ProgressBarStatus.Invoke((MethodInvoker)delegate ()
                                            {
                                                LbProgress.Text = "Calculating Mailbox Size...";
                                                LbProgress.Text = "Processing " + path + "...";
                                                LbProgress.Refresh();
                                                // The bar's maximum is the number of entries, so the
                                                // Value set to i below never goes above it.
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
                                        foreach (SevenZip.ArchiveFileInfo entry in FileList)
                                        {
                                            // The message is read before the limit check, so for
                                            // non-Pro runs the 31st entry is read and then the
                                            // loop stops.
                                            MapiMessage mmsg = olmExtractor.GetOlmMapiMessage(entry, entry.FileName);
                                            // Once i has reached 30 the loop stops. This check
                                            // lower-cases SoftwareAs, unlike GetZipFiles.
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
                                                    MapiContact contact = (MapiContact)mmsg.ToMapiMessageItem();
                                                    OutlookFormateContact(mmsg.MessageClass, contact);
                                                }
                                                else
                                                {
                                                    ExportMapiItem(mmsg.MessageClass, mmsg);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // i counts attempted items, including those whose
                                            // export failed or was skipped. It drives both the
                                            // progress bar and the "Migrated Message #" text.
                                            i += 1;
                                            if (label2.InvokeRequired)
                                            {
                                                // The progress update runs on the UI thread. Items
                                                // with a null subject move the bar but leave the
                                                // text unchanged.
                                                label2.Invoke((MethodInvoker)delegate ()
                                                {
                                                    try
                                                    {
                                                        ProgressBarStatus.Value = i;
                                                        if (mmsg.Subject != null)
                                                        {
                                                            LbProgress.Text = @"Migrated Message #" + i + " :" + mmsg.Subject + "...";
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
                                                        LbProgress.Text = @"Migrated Message #" + i + " :" + mmsg.Subject + "...";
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
                // After every source is done, the controls are reset on the UI thread: Exit is
                // enabled, the bar goes back to 0 and the cancel button reads "Close".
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
            // A finished run closes the form through Invoke, because Close must run on the UI
            // thread.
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
            // The Office 365 path requires a username and password, and the username must pass
            // CheckEmailValidation. The checks run in that order and stop at the first failure,
            // moving focus to the field at fault.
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
                accountType = "Office365";
                LbConnect.Visible = true;
                LbConnect.Text = "Connecting...";
                // Blocks until the probe thread ends, while still pumping messages. The version
                // text is passed along, but the Office 365 branch of CheckAccount does not use it.
                CheckAndSet(TxtU.Text, txtPwd.Text, cbExchangeVersion.Text, "");
                this.Cursor = Cursors.Default;
                // An empty errorMessage means CheckAccount succeeded and exservices is ready. The
                // credential group is then locked and the export worker starts without waiting for
                // it.
                if (string.IsNullOrEmpty(errorMessage))
                {
                    LbConnect.Text = "Connected";
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = true;
                    try
                    {
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.DoWork += BgwInitialize;
                        worker.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Clearing accountType means another connect attempt must set it again, which
                    // both branches here do before calling CheckAndSet.
                    accountType = "";
                    LbConnect.Text = "Ready To Start";
                    MessageBox.Show("Invalid Username,Password or URL." + errorMessage + "Please try more than 1 second after you received the error message. ", pd.pd_title);
                    return;
                }
            }
            else
            {
                // The Exchange path checks, in order, the mailbox text, version, username and
                // password, and stops at the first empty one.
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
                // This branch sets accountType itself, so it does not depend on the radio button handlers.
                accountType = "Exchange";
                LbConnect.Text = "Connecting...";
                // The text of txtMailBox is passed as the server argument, and CheckAccount uses
                // it as the host in the service URL.
                CheckAndSet(TxtU.Text, txtPwd.Text, cbExchangeVersion.Text, txtMailBox.Text);
                this.Cursor = Cursors.Default;
                // On success the same worker start as the Office 365 branch follows. On failure
                // only accountType is reset, and the status text keeps "Connecting...".
                if (string.IsNullOrEmpty(errorMessage))
                {
                    LbConnect.Text = "Connected";
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = true;
                    try
                    {
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.DoWork += BgwInitialize;
                        worker.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    accountType = "";
                    MessageBox.Show("Invalid Username,Password or URL/Impersonation user. " + errorMessage + "Please try more than 1 second after you received the error message. ", pd.pd_title);
                }
            }
        }

        /// <summary>
        /// Connect to office365 and check credentials are valid or not
        /// </summary>
        void CheckAndSet(string user, string pass, string version, string server)
        {
            // These fields hand the arguments to CheckThread. result and errorMessage are cleared
            // so that values from an earlier attempt cannot leak into this one.
            userName = user;
            password = pass;
            exchangeVersion = version;
            serverName = server;
            result = false;
            errorMessage = "";
            System.Threading.Thread th = new System.Threading.Thread(CheckThread);
            th.Start();
            // Waits for the thread by polling every 100 ms and calling DoEvents in between, so the
            // window keeps repainting while the connection is tested.
            while (th.IsAlive)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // Any failure, including an exception swallowed in CheckThread, leaves result false,
            // so the caller sees "Connection failed. " in errorMessage.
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
                // The shared service is cleared before the new one is built, so an attempt that
                // builds nothing leaves exservices null.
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
            // The two account branches are separate if blocks. With any other accountType value
            // neither runs, and the method returns false.
            result = false;
            try
            {
                //Office365 account uses the Office365 service url
                if (accountType == "Office365")
                {
                    exservices = new ExchangeService();
                    exservices.Credentials = new WebCredentials(user, pass);
                    exservices.Url = new Uri("https://outlook.office365.com/ews/exchange.asmx");
                    try
                    {
                        // Listing the folders under the mailbox root is the credential check. Any
                        // exception from the call, such as a rejected login or an unreachable URL,
                        // makes the result false and is shown in a message box.
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, new FolderView(int.MaxValue));
                        result = true;
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message);
                        result = false;
                    }
                }
                //Enterprise account uses the selected exchange version and server
                if (accountType == "Exchange")
                {
                    // The protocol version comes from the combo box text through GetVersion, and
                    // default credentials are turned off so that only the typed account is sent.
                    exservices = new ExchangeService(GetVersion(exchangeVersion));
                    exservices.UseDefaultCredentials = false;
                    exservices.Credentials = new WebCredentials(user, pass);
                    exservices.Url = new Uri(@"https://" + server + "/ews/exchange.asmx");
                    try
                    {
                        // The same probe as the Office 365 branch: success here is what BtnConnect
                        // treats as a valid connection.
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, new FolderView(int.MaxValue));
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
                // Catches failures outside the probes, such as an invalid URI built from the
                // server text.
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
            // Matches the combo box items exactly and case-sensitively. Any other text, including
            // "", falls to the final else and gives Exchange2010_SP1, so the Exchange2007_SP1
            // starting value is returned only for its own name.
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
