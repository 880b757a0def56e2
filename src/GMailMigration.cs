/*
 * Copies mail from OLM archive files into folders of an IMAP mailbox. The caller fills
 * sourceFileListData, olmfolderInfo, tempPath and pd before showing the form, and Load lists each
 * archive's folders as a checkable tree. Connect checks the entered account details and opens an
 * ImapClient on a separate thread while the UI thread polls isConnected and errorMessage. Start
 * Migration works only after a connection and runs LoadData on a BackgroundWorker. For each
 * checked folder, LoadData finds or creates a matching server folder and selects it, extracts that
 * folder's entries and appends each non-calendar message as a temporary EML file. _imap,
 * destinationFolderInfo and failedMessages are shared by these steps and are meant for one run at
 * a time.
 */
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using MRG.Controls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;


namespace BRAROVO
{
   
    public class GMailMigration : Form
    {
        #region variable
        ImapClient _imap;
        /// <summary>
        /// Holds only the folder nodes FillSourceTreeView creates below each archive root, not the
        /// roots; checkNodeSelection searches it by FullPath.
        /// </summary>
        List<TreeNode> totalNodes = new List<TreeNode>();
        /// <summary>
        /// Set for each source file in LoadData before its folders are processed; GetFileList reads
        /// its olmfileInfo.
        /// </summary>
        sourceFileList currentSourceFile;
        /// <summary>
        /// Created in GMailMigration_Load, so LoadData depends on the form having loaded.
        /// </summary>
        OlmLibrary.OlmExtractor olmReader;
        /// <summary>
        /// Folder list read at connect time; MakeImapDestinationFolder takes its "Inbox" entry when
        /// a folder cannot be found or created.
        /// </summary>
        ImapFolderInfoCollection IMapFolderCollection;
        /// <summary>
        /// Set again for each migrated folder; when it is null, AddMessageToDestination counts the
        /// message as failed instead of uploading it.
        /// </summary>
        ImapFolderInfo destinationFolderInfo;
        /// <summary>
        /// When this becomes non-empty, the polling loop in connectGmailreceivemail stops waiting.
        /// </summary>
        string errorMessage = @"";
        /// <summary>
        /// Starts as "Inbox" and takes the server's own inbox spelling after connect;
        /// GetCreateMailFolder uses it as the parent for servers other than the two special names.
        /// </summary>
        string DestinationFolderName = @"";
        /// <summary>
        /// Messages of the current run that were not uploaded; LoadData reports them at the end.
        /// </summary>
        int failedMessages = 0;
        public TreeView treeView { get; set; }
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOLMPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }


        public List<OLMFolderInfo> olmfolderInfo { get; set; }
        public List<OLMFileInfo> olmfileInfo { get; set; }
        public SevenZip.SevenZipExtractor zipfile { get; set; }

        /// <summary>
        /// FillSourceTreeView and LoadData both iterate this list, so it must be set before the
        /// form loads.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        public clsFolderList currentFolderInfo { get; set; }

        /// <summary>
        /// Supplies pd_title, the caption of every message box here.
        /// </summary>
        public Product pd { get; set; }
        /// <summary>
        /// Unlike the other properties, nothing in this form reads this one.
        /// </summary>
        public string Plan { get; set; }
        /// <summary>
        /// Joined by plain concatenation with "TempMessages…" and "temp1", so it has to end with a
        /// directory separator for those paths to fall inside it.
        /// </summary>
        public string tempPath { get; set; }

        #endregion

        #region Code Events

        /// <summary>
        /// "Server Name" matches the default text of ServerNameTxt and is compared again in
        /// GetCreateMailFolder. The connect step replaces these defaults.
        /// </summary>
        public GMailMigration()
        {
            // connectimapotherclient replaces this client with a new one on every connect attempt.
            _imap = new ImapClient();
            totalNodes = new List<TreeNode>();
            errorMessage = "";
            GMailID = "";
            GMailPassword = "";
            SecurityType = "SSLTLS";
            Servername = "Server Name";
            PortNumber = "993";
            DestinationFolderName = "Inbox";
            InitializeComponent();

            
        }
        private void GMailMigration_Load(object sender, EventArgs e)
        {
            // "Destination" is the search type that applies no type filter, so every folder that
            // has a path is listed.
            FillSourceTreeView("Destination");
            SourceTreeView.ExpandAll();
            // Selects the entry that matches the SecurityType default set in the constructor.
            cmbtype.SelectedIndex = cmbtype.FindString(@"SSLTLS");
            olmReader = new OlmLibrary.OlmExtractor();
            // tempPath has to be set before Load runs, because the extractor picks it up here.
            olmReader.SetTempPath(tempPath);
        }
        private void btncancel_Click(object sender, EventArgs e)
        {      
            // Closes the form; btncancels_Click and btnbrowseold_Click do the same.
            Close();
        }

        /// <summary>
        /// Returns a position in imageList1, for example 5 for inbox.png and 10 for mailfolder.png.
        /// Name tests come earlier in the chain than type tests, so a folder named "Inbox" with a
        /// contact type still gets 5. A name equal to the application's ProductName gets 0, and
        /// anything unmatched falls to 10.
        /// </summary>
        private int GetImageIndex(string foldername, string foldertype)
        {
            int imageindex = 0;
            if (foldername == this.ProductName)
            {
                imageindex = 0;
            }
            else if (foldername == @"Deleted Items" || foldername == @"Trash")
            {
                imageindex = 3;
            }
            else if (foldername == @"Sync Issues" || foldername == @"Conflicts")
            {
                imageindex = 10;
            }
            else if (foldername == @"To-Do List")
            {
                imageindex = 9;
            }
            else if (foldername == @"Sent Items")
            {
                imageindex = 7;
            }
            else if (foldername == @"Inbox")
            {
                imageindex = 5;
            }
            else if (foldername == @"Outbox")
            {
                imageindex = 10;
            }
            else if (foldername == @"Drafts")
            {
                imageindex = 4;
            }
            else if (foldername == @"Calendar" || foldertype.Contains(@"IPF.Appointment") || foldertype.Contains(@"IPF.Calendar"))
            {
                imageindex = 2;
            }
            else if (foldername == @"Contacts" || foldertype.Contains(@"IPF.Contact") || foldertype.Contains(@"IPM.Contact"))
            {
                imageindex = 1;
            }
            else if (foldername == @"Journal" || foldertype.Contains(@"IPF.Journal") || foldertype.Contains(@"IPM.Activity"))
            {
                imageindex = 8;
            }
            else if (foldername == @"Notes" || foldertype.Contains(@"IPF.StickyNote") || foldertype.Contains(@"IPM.StickyNote"))
            {
                imageindex = 6;
            }
            else if (foldername == @"Destination")
            {
                imageindex = 10;
            }
            else if (foldername == @"Tasks" || foldername == @"Task" || foldername == @"To-Do" || foldertype.Contains(@"IPF.Task") || foldertype.Contains(@"IPM.Task"))
            {
                imageindex = 9;
            }
            else if (foldername == @"Junk E-mail")
            {
                imageindex = 10;
            }
            else if (foldername == @"Spam")
            {
                imageindex = 10;
            }
            else if (foldername == @"Start Conversion")
            {
                imageindex = 10;
            }
            else
            {
                imageindex = 10;
            }
            return imageindex;
        }

        /// <summary>
        /// Builds one root per source file and a node for each path segment below it. With FilePath
        /// "C:\m\a.olm" and FullPath "C:\m\a.olm\Inbox\Work", the relative path "\Inbox\Work"
        /// yields the keys "Inbox\" and "Inbox\Work\". Empty segments are skipped. A search type
        /// that is not in the chain skips every folder.
        /// </summary>
        private void FillSourceTreeView(string searchtype)
        {
            int imageindex = 10;
            SourceTreeView.Nodes.Clear();
            foreach (sourceFileList sourceFile in sourceFileListData)
            {
                imageindex = 10;
                TreeNode rootnode = SourceTreeView.Nodes.Add(sourceFile.FilePath, sourceFile.FilePath, imageindex, imageindex);
                rootnode.Checked = true;
                char separator = '\\';
                foreach (clsFolderList folder in sourceFile.FolderList)
                {
                    string typefilter;
                    if (searchtype == @"Destination")
                        typefilter = null;
                    else if (searchtype == @"calendar")
                        typefilter = @"calendar";
                    else if (searchtype == @"Contacts")
                        typefilter = @"contact";
                    else if (searchtype == @"Tasks")
                        typefilter = @"task";
                    else if (searchtype == @"note")
                        typefilter = @"note";
                    else if (searchtype == @"journal")
                        typefilter = @"journal";
                    else
                        continue;

                    string folderpath = folder.FullPath;
                    // Folders with no path are skipped. The type test lowercases folder.type, so
                    // "IPF.Contact" matches the filter "contact".
                    if (folderpath == null || (typefilter != null && !folder.type.ToLower().Contains(typefilter)))
                        continue;

                    // Removing the archive path leaves only the folder's position inside the
                    // archive, so nodes start directly below the root.
                    folderpath = folderpath.Replace(sourceFile.FilePath, "");
                    string nodekey = "";
                    TreeNode currentnode = null;
                    foreach (string part in folderpath.Split(separator))
                    {
                        if (part != "")
                        {
                            nodekey = nodekey + part + separator;
                            imageindex = GetImageIndex(part, folder.type);
                            // The key is the accumulated path and the search covers the whole
                            // subtree of this root. A segment already made for an earlier folder
                            // is reused instead of being added twice, and equal keys under other
                            // archive roots do not interfere.
                            TreeNode[] found = rootnode.Nodes.Find(nodekey, true);
                            if (found.Length == 0)
                            {
                                if (currentnode == null)
                                {
                                    currentnode = rootnode.Nodes.Add(nodekey, part, imageindex, imageindex);
                                }
                                else
                                {
                                    currentnode = currentnode.Nodes.Add(nodekey, part, imageindex, imageindex);
                                }
                                totalNodes.Add(currentnode);
                                currentnode.Checked = true;
                                // The folder's TreeNode is assigned only when its node is created
                                // here, not when an existing node is reused.
                                folder.TreeNode = currentnode;
                            }
                            else
                            {
                                currentnode = found[0];
                            }
                            currentnode.Expand();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// connectGmailreceivemail copies the form's values into these fields so the connect thread
        /// can read them without touching controls.
        /// </summary>
        string GMailID = @"", GMailPassword = @"", Servername = @"", PortNumber = @"", SecurityType = @"";
        /// <summary>
        /// Checks each field in turn; the first empty or invalid one shows a message, takes focus
        /// and returns before any connection is tried.
        /// </summary>
        private void intialGoClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Email_txt.Text))
            {
                MessageBox.Show(@"Please Enter Email Address", pd.pd_title);
                Email_txt.Focus();
                return;
            }
            if (string.IsNullOrEmpty(Password_txt.Text))
            {
                MessageBox.Show(@"Please Enter Password", pd.pd_title);
                Password_txt.Focus();
                return;
            }
            if (!IsValid(Email_txt.Text))
            {
                MessageBox.Show(@"Please Enter Valid Email Id.", pd.pd_title);
                Email_txt.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbtype.Text))
            {
                MessageBox.Show(@"Please Select Authentication Status.", pd.pd_title);
                cmbtype.Focus();
                return;
            }
            if (string.IsNullOrEmpty(imapport.Text))
            {
                MessageBox.Show(@"Please Select Authentication Status.", pd.pd_title);
                cmbtype.Focus();
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            connectinfo.Visible = true;
            connectinfo.Text = @"Connecting.... Please wait.";
            // ServerNameTxt is the box under the "Server Name" label and defaults to "Server Name",
            // so its text goes in as the host. imapport defaults to "993" and carries the port.
            connectGmailreceivemail(Email_txt.Text, Password_txt.Text, cmbtype.Text, ServerNameTxt.Text, imapport.Text);
            // connectGmailreceivemail has returned by now, so isConnected and errorMessage already
            // hold the outcome of the attempt.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (isConnected)
            {
                connectinfo.Text = @"Connected";
                // Locks the account details once the connection succeeds, so the settings cannot
                // change before migration starts.
                groupBox1.Enabled = false;
            }
            else
            {
                connectinfo.Text = @"Error";

                MessageBox.Show(@"Error" + " : " + errorMessage + " " + @"Please Check Email & Password", pd.pd_title);
            }
        }
       
        /// <summary>
        /// Written by the connect thread and polled by the UI thread; loaddatas_Click refuses to
        /// start the migration while it is false.
        /// </summary>
        bool isConnected = false;
        /// <summary>
        /// Starts Verifyemailsettings on a new thread and waits on the UI thread until it succeeds
        /// or reports an error. Polling every 100 ms with Application.DoEvents keeps the message
        /// loop running. The worker's btnconnect.Invoke calls need that loop, because they wait for
        /// the UI thread.
        /// </summary>
        void connectGmailreceivemail(string p_email_add, string p_pass, string p_authtype, string servername, string p_port)
        {
            GMailID = p_email_add;
            GMailPassword = p_pass;
            Servername = servername;
            PortNumber = p_port;
            SecurityType = p_authtype;
            // Both results are cleared first, so values left over from an earlier attempt cannot
            // end the wait right away.
            isConnected = false;
            errorMessage = "";
            Thread thread = new Thread(new ThreadStart(Verifyemailsettings));
           
            thread.Start();

            while (!isConnected)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Exceptions are swallowed here because connectimapotherclient catches its own failures
        /// and sets errorMessage, and that value is what ends the wait loop.
        /// </summary>
        private void Verifyemailsettings()
        {
            try
            {
                _imap = null;
                isConnected = connectimapotherclient(GMailID, GMailPassword, Servername, SecurityType, PortNumber);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Maps the combo box text to Aspose security options: "NONE" gives None, "STARTTLS" gives
        /// SSLAuto and "SSL" gives SSLImplicit. "SSLTLS", "StartTLSWhenAvailable" and any other
        /// text give Auto. Returns the connection result and also stores it in isConnected.
        /// </summary>
        private bool connectimapotherclient(string p_email_add, string p_pass, string servername, string authtype, string p_port)
        {
            isConnected = false;
            try
            {
                _imap = new ImapClient();
                _imap.Host = servername;
                _imap.Username = p_email_add;
                _imap.Password = p_pass;
                // Int32.Parse throws on text that is not a whole number or is out of range, for
                // example "99a". The outer catch then reports it through errorMessage.
                _imap.Port = Int32.Parse(p_port);
                switch (authtype)
                {
                    case "SSLTLS":
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.Auto;
                        break;
                    case "NONE":
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.None;
                        break;
                    case "STARTTLS":
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.SSLAuto;
                        break;
                    case "SSL":
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.SSLImplicit;
                        break;
                    case "StartTLSWhenAvailable":
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.Auto;
                        break;
                    default:
                        _imap.SecurityOptions = Aspose.Email.Clients.SecurityOptions.Auto;
                        break;
                }
                #region try block

                try
                {
                    if (btnconnect.InvokeRequired)
                        btnconnect.Invoke(new MethodInvoker(delegate { labeltotoalprocess.Text = @"Connected"; }));
                    else
                        labeltotoalprocess.Text = @"Connected";

                    // ListFolders is the first call that reaches the server here, so its failures
                    // end up in the inner catch.
                    IMapFolderCollection = _imap.ListFolders();


                    if (servername != @"Server Name" || servername != @"imap.gmail.com")
                    {
                        if (IMapFolderCollection.Count > 0)
                        {
                            foreach (var item in IMapFolderCollection)
                            {
                                // The comparison ignores case but keeps the server's spelling, so
                                // a server that lists "INBOX" makes DestinationFolderName "INBOX".
                                // If several names match, the last one wins.
                                if (item.Name.ToLower() == @"inbox")
                                {
                                    DestinationFolderName = item.Name;
                                }
                            }
                        }
                    }


                    if (btnconnect.InvokeRequired)
                        btnconnect.Invoke(new MethodInvoker(delegate
                        {
                            labeltotoalprocess.Text = @"Please wait a few more minutes we are processing with your mailbox.";
                        }));
                    else
                        labeltotoalprocess.Text = @"Please wait a few more minutes we are processing with your mailbox.";
                    isConnected = true;
                }
                catch (Exception ex)
                {
                    if (btnconnect.InvokeRequired)
                        btnconnect.Invoke(new MethodInvoker(delegate
                        {
                            // Invoke blocks until the delegate has run on the UI thread, so
                            // errorMessage is set before isConnected is cleared and the method
                            // returns.
                            errorMessage = ex.Message;
                            labeltotoalprocess.Text = @"Error" + ex.Message;
                        }));
                    else
                    {
                        errorMessage = ex.Message;
                        labeltotoalprocess.Text = @"Error" + ex.Message;
                    }
                    isConnected = false;
                }
                #endregion

            }
            catch (Exception ex)
            {
                if (btnconnect.InvokeRequired)
                    btnconnect.Invoke(new MethodInvoker(delegate
                    {
                        errorMessage = ex.Message;
                        labeltotoalprocess.Text = @"Error" + ex.Message;
                    }));
                else
                {
                    errorMessage = ex.Message;
                    labeltotoalprocess.Text = @"Error" + ex.Message;
                }
                isConnected = false;
            }

            return isConnected;

        }
       
        #endregion
        /// <summary>
        /// Cancel in the Migration Options box closes the form, just as the Cancel in the account
        /// box does.
        /// </summary>
        private void btncancels_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void loaddatas_Click(object sender, EventArgs e)
        {
            if (isConnected)
            {
                try
                {
                    // LoadData runs on a thread-pool thread, which is why it routes every control
                    // update through Invoke. No completion handler is attached, so LoadData
                    // reports the result itself.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(LoadData);
                    worker.RunWorkerAsync();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                MessageBox.Show(@"Please Enter Correct Email Credential for import Mails", pd.pd_title);
            }
        }
        /// <summary>
        /// WinForms raises AfterCheck again for each child whose Checked is set in code, so the
        /// cascade also runs through nested events. Each check or uncheck reaches every descendant.
        /// </summary>
        private void SourceTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                checkUncheckRecursively(e.Node, true);
            }
            else
            {
                checkUncheckRecursively(e.Node, false);
            }

        }
        /// <summary>
        /// Linear search in which the first node with an equal FullPath decides. A path with no
        /// match gives false, and so does an archive root, because roots are not in totalNodes.
        /// </summary>
        bool checkNodeSelection(string path)
        {
            bool isChecked = false;

            foreach (var child in totalNodes)
            {
                if (child.FullPath == path)
                {
                    if (child.Checked)
                    {
                        isChecked = true;
                        break;
                    }
                    else
                    {
                        isChecked = false;
                        break;
                    }

                }
            }


            return isChecked;
        }
        /// <summary>
        /// A leaf returns false and no path returns true, so the loop always reaches every child.
        /// </summary>
        bool checkUncheckRecursively(TreeNode node, bool isChecked)
        {

            if (node.Nodes.Count == 0)
                return false;

            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;

                if (checkUncheckRecursively(child, isChecked))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Messages are not uploaded when no destination folder was resolved. Those and the ones whose
        /// upload fails are counted in failedMessages.
        /// </summary>
        private void AddMessageToDestination(string messageclas, MapiMessage message)
        {
            try
            {
                if (destinationFolderInfo != null)
                {
                    try
                    {
                        if (messageclas == @"IPM.Appointment" || messageclas == @"IPM.Appointment.EnterpriseVault.Reminder")
                        {
                            AppendToImapFolder(message);
                        }
                        else
                        {
                            AppendToImapFolder(message);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    failedMessages++;
                }

            }
            catch
            {

            }
        }
        #region MyRegion
        /// <summary>
        /// Saves the message as an EML file under tempPath and appends that file to the currently
        /// selected server folder.
        /// </summary>
        private void AppendToImapFolder(MapiMessage message)
        {
            try
            {
                // GetFormNumber gives a new hex suffix for each call, so the names of successive
                // temp files are unlikely to repeat.
                string path = tempPath + @"TempMessages" + GetFormNumber() + ".eml";
                message.Save(path, Aspose.Email.SaveOptions.DefaultEml);

                try
                {
                    // Appends to whatever folder was last selected. If SelectFolder failed for
                    // this folder, that is still the previous one. The temp file is deleted
                    // whether or not the append succeeds.
                    _imap.AppendMessage(_imap.CurrentFolder.Name, path);
                }
                finally
                {
                    File.Delete(path);
                }
            }
            catch (Exception) { failedMessages++; }
        }
        /// <summary>
        /// XORs the four 32-bit words of a new GUID and prints the result as uppercase hex with at
        /// least four digits. A result of 0x1A gives "001A"; larger values give up to eight digits.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint iRoot = BitConverter.ToUInt32(buffer, 0)
              ^ BitConverter.ToUInt32(buffer, 4)
              ^ BitConverter.ToUInt32(buffer, 8)
              ^ BitConverter.ToUInt32(buffer, 12);
            return iRoot.ToString("X4");
        }
        /// <summary>
        /// Normalizes the path, builds the server folder name, then reuses the folder if it exists
        /// or creates it and reads its info. Any exception returns null, which
        /// MakeImapDestinationFolder handles.
        /// </summary>
        private ImapFolderInfo GetCreateMailFolder(string destinationfolder, string parentfolder)
        {

            try
            {
                ImapFolderInfo folderInfo = null;
                // In a verbatim string @"[""]" is the three characters [", "] so both that marker
                // and "/" are treated as separators from here on.
                destinationfolder = destinationfolder.Replace(@"[""]", @"/");
                // A leading slash is removed only when the text is longer than two characters:
                // "/ab" becomes "ab", while "/a" is kept.
                if (destinationfolder.Length > 2)
                {
                    if (destinationfolder.Substring(0, 1) == @"/")
                    {
                        destinationfolder = destinationfolder.Substring(1);
                    }
                }
                // For the default "Server Name" text or imap.gmail.com, "Backup/Inbox" becomes
                // Backup["]Inbox. For other hosts it becomes "INBOX/Backup/Inbox" when
                // DestinationFolderName is "INBOX".
                if (Servername == @"Server Name")
                {
                    destinationfolder = destinationfolder.Replace(@"/", "[\"]");
                }
                else if (Servername == @"imap.gmail.com")
                {
                    destinationfolder = destinationfolder.Replace(@"/", "[\"]");
                }
                else
                {
                    destinationfolder = DestinationFolderName + @"/" + destinationfolder.Replace(@"/", @"/");
                }



                if (_imap.ExistFolder(destinationfolder))
                {
                    folderInfo = _imap.GetFolderInfo(destinationfolder);
                }
                else
                {
                    _imap.CreateFolder(destinationfolder);
                    folderInfo = _imap.GetFolderInfo(destinationfolder);
                }
                return folderInfo;
            }
            catch (Exception)
            {

                return null;
            }
        }



        /// <summary>
        /// When the folder cannot be found or created, this falls back to the entry named exactly
        /// "Inbox" (case-sensitive) in the list read at connect. Returns null if there is no such
        /// entry or no list.
        /// </summary>
        private ImapFolderInfo MakeImapDestinationFolder(string Foldername, string parentfolder)
        {
            ImapFolderInfo folderInfo = null;
            try
            {
                folderInfo = GetCreateMailFolder(Foldername, parentfolder);
                if (folderInfo == null)
                {
                    if (IMapFolderCollection != null)
                    {
                        foreach (ImapFolderInfo folder in IMapFolderCollection)
                        {
                            if (folder.Name == @"Inbox")
                            {
                                folderInfo = folder;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                if (IMapFolderCollection != null)
                {
                    foreach (ImapFolderInfo folder in IMapFolderCollection)
                    {
                        if (folder.Name == @"Inbox")
                        {
                            folderInfo = folder;
                            break;
                        }
                    }
                }
            }
            return folderInfo;
        }
        #endregion
        #region Utilities

        bool IsValid(string email)
        {
            try
            {
                MailAddress m = new MailAddress(email);

                return m.Address == email;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both ends are excluded: a message delivered exactly at the From value counts as outside
        /// the range and is filtered.
        /// </summary>
        private bool IsWithinDateRange(DateTime time, DateTime startdate, DateTime endate)
        {
            return startdate < time && time < endate;
        }
        /// <summary>
        /// Collects the archive entries whose FolderPath equals the given one. Unless SoftwareAs is
        /// exactly "PST_TO_OLM" (case-sensitive), the counter reaches 31 on the 31st match and the
        /// loop stops, so at most 30 entries come back.
        /// </summary>
        List<SevenZip.ArchiveFileInfo> GetFileList(string FolderPaths)
        {
            List<SevenZip.ArchiveFileInfo> FileList = new List<SevenZip.ArchiveFileInfo>();
            int OLFileCounter = 0;
            foreach (var files in currentSourceFile.olmfileInfo)
            {
                if (FolderPaths == files.FolderPath)
                {
                    if (SoftwareAs != @"PST_TO_OLM")
                    {
                        OLFileCounter++;
                        if (OLFileCounter > 30)
                            break;
                    }
                    FileList.Add(files.entry);
                }
            }

            return FileList;
        }
        /// <summary>
        /// Migrates every checked folder of every source file, then restores the controls and shows
        /// a summary. Nothing happens unless the olmfolderInfo property is set. Errors inside a
        /// folder are caught so the next folder still runs.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (olmfolderInfo != null)
            {
                // The count restarts on each run, so the summary reflects only this migration.
                failedMessages = 0;
                try
                {
                    if (btncancel.InvokeRequired)
                        btncancel.Invoke(new MethodInvoker(delegate
                        {
                            btncancel.Enabled = false;
                            SourceTreeView.Enabled = false;
                            groupBox1.Enabled = false;
                            groupBox3.Enabled = false;
                            groupBox2.Enabled = false;
                            panel2.Visible = true;
                            loadingCircle1.Active = true;
                        }));
                    else
                    {
                        btncancel.Enabled = false;
                        groupBox1.Enabled = false;
                        groupBox3.Enabled = false;
                        groupBox2.Enabled = false;
                        SourceTreeView.Enabled = false;
                        panel2.Visible = true;
                        loadingCircle1.Active = true;
                    }

                    foreach (sourceFileList sourceFile in sourceFileListData)
                    {
                        // The extractor gets this source's folder list and archive before any of
                        // its folders is read.
                        olmReader.ExtractFolderFromList(sourceFile.olmfolderInfo);
                        olmReader.ExtractZipFile(sourceFile.zipfile);

                        currentSourceFile = sourceFile;
                        // "C:\m\Backup.olm" gives "Backup", which becomes the first segment of
                        // every server folder path for this source.
                        string FileName = Path.GetFileName(sourceFile.FilePath);
                        FileName = FileName.Replace(@".olm", "");
                        FileName = FileName.Replace(@".archive", "");

                        // A source file that no longer exists on disk is skipped whole.
                        if (File.Exists(sourceFile.FilePath))
                        {
                            foreach (OLMFolderInfo folder in currentSourceFile.olmfolderInfo)
                            {
                                // The folder is migrated only if its tree node is still checked;
                                // the lookup uses the node's full path text.
                                if (checkNodeSelection(folder.TreeNode.FullPath))
                                {
                                    try
                                    {
                                        // FileName "Backup" and FolderTreePath "Inbox/Work" give
                                        // "Backup/Inbox/Work", which GetCreateMailFolder then
                                        // adapts for the host.
                                        string serverFolderPath = FileName + "/" + folder.FolderTreePath;
                                        // If this is null, the select below throws into its empty
                                        // catch, and AddMessageToDestination counts every message of the
                                        // folder as not migrated.
                                        destinationFolderInfo = MakeImapDestinationFolder(serverFolderPath, "");

                                        try
                                        {
                                            // Selecting the folder is what points
                                            // AppendToImapFolder at it, since appends go to
                                            // _imap.CurrentFolder.
                                            _imap.SelectFolder(destinationFolderInfo.Name);
                                            _imap.SubscribeFolder(_imap.CurrentFolder.Name);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        var FileList = GetFileList(folder.FolderPath);

                                        // Files from the previous folder are cleared before this
                                        // folder's entries are extracted; a failure to clear is
                                        // ignored.
                                        string temp1 = tempPath + "temp1";
                                        if (Directory.Exists(temp1))
                                        {
                                            try
                                            {
                                                olmReader.ClearDirectory(new DirectoryInfo(temp1));
                                            }
                                            catch { }
                                        }
                                        olmReader.SetTempPath(tempPath);
                                        olmReader.ExtractFileFromList(FileList);
                                        try
                                        {
                                            if (progressBar.InvokeRequired)
                                                progressBar.Invoke(new MethodInvoker(delegate
                                                {
                                                    labeltotoalprocess.Text = "Loading...";
                                                    labeltotoalprocess.Text = "Loading messages from folder path " + serverFolderPath + "...";
                                                    labeltotoalprocess.Refresh();
                                                    // read only counts entries of FileList, so it never
                                                    // goes past this Maximum and progressBar.Value stays
                                                    // in range.
                                                    progressBar.Maximum = FileList.Count();
                                                }));
                                            else
                                            {
                                                labeltotoalprocess.Text = "Loading...";
                                                labeltotoalprocess.Text = "Loading messages from folder path " + serverFolderPath + "...";
                                                labeltotoalprocess.Refresh();
                                                progressBar.Maximum = FileList.Count();
                                            }

                                            int read = 0;
                                            int total = FileList.Count;
                                            foreach (var entry in FileList)
                                            {
                                                // The message is read before the limit check, so the
                                                // entry that trips the limit is still extracted.
                                                MapiMessage message = olmReader.GetOlmMapiMessage(entry, entry.FileName);
                                                // Unless SoftwareAs is "pst_to_olm" in any letter
                                                // case, the loop stops once 30 non-calendar messages
                                                // have been counted.
                                                if (SoftwareAs.ToLower() != @"pst_to_olm" && read > 29)
                                                {
                                                    break;
                                                }
                                                // Messages whose class contains "calendar" are
                                                // skipped without being uploaded, counted in read or
                                                // counted as failed.
                                                if (!message.MessageClass.ToLower().Contains(@"calendar"))
                                                {
                                                    bool isfilted = false;
                                                    // Filtered messages are not uploaded but still count
                                                    // in read, so the progress bar keeps moving.
                                                    if (checkBoxFilterDate.Checked)
                                                    {
                                                        if (IsWithinDateRange(message.DeliveryTime, dateTimePickerConvertDateFrom.Value, dateTimePickerConvertDateTo.Value))
                                                        {
                                                            isfilted = false;
                                                        }
                                                        else
                                                        {
                                                            isfilted = true;
                                                        }
                                                    }
                                                    if (!isfilted)
                                                    {
                                                        AddMessageToDestination(message.MessageClass, message);
                                                    }
                                                    read++;
                                                }

                                                // Two updates follow for each message; the second
                                                // overwrites the label, so "Messages processed: 3 -
                                                // Subject..." is what stays on screen.
                                                if (labeltotoalprocess.InvokeRequired)
                                                    labeltotoalprocess.Invoke(new MethodInvoker(delegate
                                                    {
                                                        progressBar.Value = read;
                                                        if (message.Subject != null)
                                                        {
                                                            labeltotoalprocess.Text = "Total messages read: " + read + " out of " + total + " - " + message.Subject + "...";
                                                        }
                                                    }));
                                                else if (message.Subject != null)
                                                {
                                                    labeltotoalprocess.Text = "Total messages read: " + read + " out of " + total + " - " + message.Subject + "...";
                                                }

                                                if (lblemail.InvokeRequired)
                                                    lblemail.Invoke(new MethodInvoker(delegate
                                                    {
                                                        try
                                                        {
                                                            progressBar.Value = read;
                                                            if (message.Subject != null)
                                                            {
                                                                labeltotoalprocess.Text = "Messages processed: " + read + " - " + message.Subject + "...";
                                                                labeltotoalprocess.Refresh();
                                                            }
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }));
                                                else
                                                {
                                                    try
                                                    {
                                                        if (message.Subject != null)
                                                        {
                                                            labeltotoalprocess.Text = "Messages processed: " + read + " - " + message.Subject + "...";
                                                            labeltotoalprocess.Refresh();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }

                    // With 2 failures this reads "Process has been Completed, but 2 message(s)
                    // could not be migrated".
                    string result = failedMessages == 0 ? @"Process has been Completed Successfully" : @"Process has been Completed, but " + failedMessages + @" message(s) could not be migrated";
                    if (btncancel.InvokeRequired)
                        btncancel.Invoke(new MethodInvoker(delegate
                        {
                            btncancel.Enabled = true;
                            SourceTreeView.Enabled = true;
                            groupBox1.Enabled = true;
                            groupBox3.Enabled = true;
                            groupBox2.Enabled = true;
                            progressBar.Value = 0;
                            // Only the caption changes; this button's click still just closes the
                            // form.
                            btnbrowseold.Text = "Start Conversion";
                            panel2.Visible = false;
                            loadingCircle1.Active = false;
                            labeltotoalprocess.Text = result;
                            MessageBox.Show(result, pd.pd_title);
                        }));
                    else
                    {
                        btncancel.Enabled = true;
                        SourceTreeView.Enabled = true;
                        groupBox1.Enabled = true;
                        groupBox3.Enabled = true;
                        groupBox2.Enabled = true;
                        progressBar.Value = 0;
                        btnbrowseold.Text = "Start Conversion";
                        panel2.Visible = false;
                        loadingCircle1.Active = false;
                        labeltotoalprocess.Text = result;
                        MessageBox.Show(result, pd.pd_title);

                    }
                }
                catch
                {
                }
            }

        }

        #endregion

        /// <summary>
        /// Closes the form whatever caption the button shows.
        /// </summary>
        private void btnbrowseold_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Releases the designer's component container, which holds imageList1, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls. The cmbtype items are the exact texts that connectimapotherclient
        /// switches on, and the imageList1 key order gives the indices GetImageIndex returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMailMigration));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblport = new System.Windows.Forms.Label();
            this.imapport = new System.Windows.Forms.TextBox();
            this.lblsecurity = new System.Windows.Forms.Label();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.ServerNameTxt = new System.Windows.Forms.TextBox();
            this.lblserver = new System.Windows.Forms.Label();
            this.Password_txt = new System.Windows.Forms.TextBox();
            this.Email_txt = new System.Windows.Forms.TextBox();
            this.lblpassword = new System.Windows.Forms.Label();
            this.lblemail = new System.Windows.Forms.Label();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnconnect = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxFilterDate = new System.Windows.Forms.CheckBox();
            this.lblto = new System.Windows.Forms.Label();
            this.lblfrom = new System.Windows.Forms.Label();
            this.dateTimePickerConvertDateTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerConvertDateFrom = new System.Windows.Forms.DateTimePicker();
            this.btncancels = new System.Windows.Forms.Button();
            this.loaddatas = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SourceTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblstatus = new System.Windows.Forms.Label();
            this.connectinfo = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblwait = new System.Windows.Forms.Label();
            this.btnbrowseold = new System.Windows.Forms.Button();
            this.labeltotoalprocess = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblport);
            this.groupBox1.Controls.Add(this.imapport);
            this.groupBox1.Controls.Add(this.lblsecurity);
            this.groupBox1.Controls.Add(this.cmbtype);
            this.groupBox1.Controls.Add(this.ServerNameTxt);
            this.groupBox1.Controls.Add(this.lblserver);
            this.groupBox1.Controls.Add(this.Password_txt);
            this.groupBox1.Controls.Add(this.Email_txt);
            this.groupBox1.Controls.Add(this.lblpassword);
            this.groupBox1.Controls.Add(this.lblemail);
            this.groupBox1.Controls.Add(this.btncancel);
            this.groupBox1.Controls.Add(this.btnconnect);
            this.groupBox1.Location = new System.Drawing.Point(235, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 227);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IMAP Account Details";
            // 
            // lblport
            // 
            this.lblport.AutoSize = true;
            this.lblport.Location = new System.Drawing.Point(21, 138);
            this.lblport.Name = "lblport";
            this.lblport.Size = new System.Drawing.Size(35, 13);
            this.lblport.TabIndex = 14;
            this.lblport.Text = "Port";
            // 
            // imapport
            // 
            this.imapport.Location = new System.Drawing.Point(151, 131);
            this.imapport.Name = "imapport";
            this.imapport.Size = new System.Drawing.Size(314, 20);
            this.imapport.TabIndex = 13;
            this.imapport.Text = "993";
            // 
            // lblsecurity
            // 
            this.lblsecurity.AutoSize = true;
            this.lblsecurity.Location = new System.Drawing.Point(20, 168);
            this.lblsecurity.Name = "lblsecurity";
            this.lblsecurity.Size = new System.Drawing.Size(85, 13);
            this.lblsecurity.TabIndex = 12;
            this.lblsecurity.Text = "Security Type";
            // 
            // cmbtype
            // 
            this.cmbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtype.FormattingEnabled = true;
            this.cmbtype.Items.AddRange(new object[] {
            "SSLTLS",
            "NONE",
            "STARTTLS",
            "SSL",
            "StartTLSWhenAvailable"});
            this.cmbtype.Location = new System.Drawing.Point(151, 160);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(314, 21);
            this.cmbtype.TabIndex = 11;
            // 
            // ServerNameTxt
            // 
            this.ServerNameTxt.Location = new System.Drawing.Point(151, 29);
            this.ServerNameTxt.Name = "ServerNameTxt";
            this.ServerNameTxt.Size = new System.Drawing.Size(314, 20);
            this.ServerNameTxt.TabIndex = 10;
            this.ServerNameTxt.Text = "Server Name";
            // 
            // lblserver
            // 
            this.lblserver.AutoSize = true;
            this.lblserver.Location = new System.Drawing.Point(21, 32);
            this.lblserver.Name = "lblserver";
            this.lblserver.Size = new System.Drawing.Size(70, 13);
            this.lblserver.TabIndex = 9;
            this.lblserver.Text = "Server Name";
            // 
            // Password_txt
            // 
            this.Password_txt.Location = new System.Drawing.Point(151, 98);
            this.Password_txt.Name = "Password_txt";
            this.Password_txt.Size = new System.Drawing.Size(314, 20);
            this.Password_txt.TabIndex = 5;
            this.Password_txt.UseSystemPasswordChar = true;
            // 
            // Email_txt
            // 
            this.Email_txt.Location = new System.Drawing.Point(151, 65);
            this.Email_txt.Name = "Email_txt";
            this.Email_txt.Size = new System.Drawing.Size(314, 20);
            this.Email_txt.TabIndex = 4;
            // 
            // lblpassword
            // 
            this.lblpassword.AutoSize = true;
            this.lblpassword.Location = new System.Drawing.Point(21, 101);
            this.lblpassword.Name = "lblpassword";
            this.lblpassword.Size = new System.Drawing.Size(62, 13);
            this.lblpassword.TabIndex = 3;
            this.lblpassword.Text = "Password";
            // 
            // lblemail
            // 
            this.lblemail.AutoSize = true;
            this.lblemail.Location = new System.Drawing.Point(21, 68);
            this.lblemail.Name = "lblemail";
            this.lblemail.Size = new System.Drawing.Size(108, 13);
            this.lblemail.TabIndex = 2;
            this.lblemail.Text = "Email Address";
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(308, 187);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(84, 32);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnconnect
            // 
            this.btnconnect.Location = new System.Drawing.Point(176, 187);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new System.Drawing.Size(126, 32);
            this.btnconnect.TabIndex = 0;
            this.btnconnect.Text = "Connect";
            this.btnconnect.UseVisualStyleBackColor = true;
            this.btnconnect.Click += new System.EventHandler(this.intialGoClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.btncancels);
            this.groupBox3.Controls.Add(this.loaddatas);
            this.groupBox3.Location = new System.Drawing.Point(231, 341);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(491, 162);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Migration Options";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxFilterDate);
            this.groupBox5.Controls.Add(this.lblto);
            this.groupBox5.Controls.Add(this.lblfrom);
            this.groupBox5.Controls.Add(this.dateTimePickerConvertDateTo);
            this.groupBox5.Controls.Add(this.dateTimePickerConvertDateFrom);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox5.Location = new System.Drawing.Point(6, 31);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(481, 86);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            // 
            // checkBoxFilterDate
            // 
            this.checkBoxFilterDate.AutoSize = true;
            this.checkBoxFilterDate.Location = new System.Drawing.Point(7, 0);
            this.checkBoxFilterDate.Name = "checkBoxFilterDate";
            this.checkBoxFilterDate.Size = new System.Drawing.Size(108, 17);
            this.checkBoxFilterDate.TabIndex = 4;
            this.checkBoxFilterDate.Text = "Filter by Date";
            this.checkBoxFilterDate.UseVisualStyleBackColor = true;
            // 
            // lblto
            // 
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(18, 60);
            this.lblto.Name = "lblto";
            this.lblto.Size = new System.Drawing.Size(52, 13);
            this.lblto.TabIndex = 3;
            this.lblto.Text = "To Date";
            // 
            // lblfrom
            // 
            this.lblfrom.AutoSize = true;
            this.lblfrom.Location = new System.Drawing.Point(19, 33);
            this.lblfrom.Name = "lblfrom";
            this.lblfrom.Size = new System.Drawing.Size(55, 13);
            this.lblfrom.TabIndex = 2;
            this.lblfrom.Text = "From Date";
            // 
            // dateTimePickerConvertDateTo
            // 
            this.dateTimePickerConvertDateTo.Location = new System.Drawing.Point(76, 56);
            this.dateTimePickerConvertDateTo.Name = "dateTimePickerConvertDateTo";
            this.dateTimePickerConvertDateTo.Size = new System.Drawing.Size(392, 20);
            this.dateTimePickerConvertDateTo.TabIndex = 1;
            // 
            // dateTimePickerConvertDateFrom
            // 
            this.dateTimePickerConvertDateFrom.Location = new System.Drawing.Point(76, 29);
            this.dateTimePickerConvertDateFrom.Name = "dateTimePickerConvertDateFrom";
            this.dateTimePickerConvertDateFrom.Size = new System.Drawing.Size(392, 20);
            this.dateTimePickerConvertDateFrom.TabIndex = 0;
            // 
            // btncancels
            // 
            this.btncancels.Location = new System.Drawing.Point(267, 124);
            this.btncancels.Name = "btncancels";
            this.btncancels.Size = new System.Drawing.Size(110, 28);
            this.btncancels.TabIndex = 3;
            this.btncancels.Text = "Cancel";
            this.btncancels.UseVisualStyleBackColor = true;
            this.btncancels.Click += new System.EventHandler(this.btncancels_Click);
            // 
            // loaddatas
            // 
            this.loaddatas.Location = new System.Drawing.Point(109, 124);
            this.loaddatas.Name = "loaddatas";
            this.loaddatas.Size = new System.Drawing.Size(152, 28);
            this.loaddatas.TabIndex = 2;
            this.loaddatas.Text = "Start Migration";
            this.loaddatas.UseVisualStyleBackColor = true;
            this.loaddatas.Click += new System.EventHandler(this.loaddatas_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.SourceTreeView);
            this.groupBox2.Location = new System.Drawing.Point(2, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 641);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source Folders";
            // 
            // SourceTreeView
            // 
            this.SourceTreeView.CheckBoxes = true;
            this.SourceTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SourceTreeView.FullRowSelect = true;
            this.SourceTreeView.HideSelection = false;
            this.SourceTreeView.ImageIndex = 0;
            this.SourceTreeView.ImageList = this.imageList1;
            this.SourceTreeView.Location = new System.Drawing.Point(3, 16);
            this.SourceTreeView.Name = "SourceTreeView";
            this.SourceTreeView.SelectedImageIndex = 0;
            this.SourceTreeView.Size = new System.Drawing.Size(221, 622);
            this.SourceTreeView.TabIndex = 21;
            this.SourceTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SourceTreeView_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "contact.png");
            this.imageList1.Images.SetKeyName(2, "calendar.png");
            this.imageList1.Images.SetKeyName(3, "deleted.png");
            this.imageList1.Images.SetKeyName(4, "drafts.png");
            this.imageList1.Images.SetKeyName(5, "inbox.png");
            this.imageList1.Images.SetKeyName(6, "notes.png");
            this.imageList1.Images.SetKeyName(7, "sent.png");
            this.imageList1.Images.SetKeyName(8, "journal.png");
            this.imageList1.Images.SetKeyName(9, "tasks.png");
            this.imageList1.Images.SetKeyName(10, "mailfolder.png");
            // 
            // lblstatus
            // 
            this.lblstatus.AutoSize = true;
            this.lblstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblstatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblstatus.Location = new System.Drawing.Point(533, 83);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(90, 13);
            this.lblstatus.TabIndex = 3;
            this.lblstatus.Text = "Connection Status :";
            // 
            // connectinfo
            // 
            this.connectinfo.AutoSize = true;
            this.connectinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.connectinfo.ForeColor = System.Drawing.Color.Green;
            this.connectinfo.Location = new System.Drawing.Point(629, 83);
            this.connectinfo.Name = "connectinfo";
            this.connectinfo.Size = new System.Drawing.Size(92, 13);
            this.connectinfo.TabIndex = 4;
            this.connectinfo.Text = "Error";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Controls.Add(this.btnbrowseold);
            this.groupBox4.Controls.Add(this.labeltotoalprocess);
            this.groupBox4.Controls.Add(this.progressBar);
            this.groupBox4.Location = new System.Drawing.Point(231, 514);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(490, 132);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Progress";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.loadingCircle1);
            this.panel2.Controls.Add(this.lblwait);
            this.panel2.Location = new System.Drawing.Point(270, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(214, 31);
            this.panel2.TabIndex = 23;
            this.panel2.Visible = false;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 80;
            this.loadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 15;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // lblwait
            // 
            this.lblwait.AutoSize = true;
            this.lblwait.Location = new System.Drawing.Point(38, 7);
            this.lblwait.Name = "lblwait";
            this.lblwait.Size = new System.Drawing.Size(157, 13);
            this.lblwait.TabIndex = 0;
            this.lblwait.Text = "Please wait...";
            // 
            // btnbrowseold
            // 
            this.btnbrowseold.Location = new System.Drawing.Point(155, 78);
            this.btnbrowseold.Name = "btnbrowseold";
            this.btnbrowseold.Size = new System.Drawing.Size(101, 29);
            this.btnbrowseold.TabIndex = 2;
            this.btnbrowseold.Text = "Cancel";
            this.btnbrowseold.UseVisualStyleBackColor = true;
            this.btnbrowseold.Click += new System.EventHandler(this.btnbrowseold_Click);
            // 
            // labeltotoalprocess
            // 
            this.labeltotoalprocess.AutoSize = true;
            this.labeltotoalprocess.Location = new System.Drawing.Point(6, 33);
            this.labeltotoalprocess.Name = "labeltotoalprocess";
            this.labeltotoalprocess.Size = new System.Drawing.Size(52, 13);
            this.labeltotoalprocess.TabIndex = 1;
            this.labeltotoalprocess.Text = "Status";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 49);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(478, 23);
            this.progressBar.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(233, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(490, 65);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // GMailMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 657);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.connectinfo);
            this.Controls.Add(this.lblstatus);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GMailMigration";
            this.Text = "IMAP Migration";
            this.Load += new System.EventHandler(this.GMailMigration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnconnect;
        private System.Windows.Forms.Label lblpassword;
        private System.Windows.Forms.Label lblemail;
        private System.Windows.Forms.TextBox Password_txt;
        private System.Windows.Forms.TextBox Email_txt;
        private System.Windows.Forms.Label lblstatus;
        private System.Windows.Forms.Label connectinfo;
        private System.Windows.Forms.Label lblserver;
        private System.Windows.Forms.Button loaddatas;
        private System.Windows.Forms.Button btncancels;
        private System.Windows.Forms.TreeView SourceTreeView;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labeltotoalprocess;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Image order 0 to 10 must stay in step with the indices GetImageIndex returns.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnbrowseold;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBoxFilterDate;
        private System.Windows.Forms.Label lblto;
        private System.Windows.Forms.Label lblfrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerConvertDateTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerConvertDateFrom;
        /// <summary>
        /// Its text becomes Servername, which GetCreateMailFolder compares with "Server Name" and
        /// "imap.gmail.com".
        /// </summary>
        private System.Windows.Forms.TextBox ServerNameTxt;
        private System.Windows.Forms.Label lblsecurity;
        /// <summary>
        /// DropDownList style limits the text to the five designer items, and each one has a case
        /// in connectimapotherclient.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Panel panel2;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label lblwait;
        private System.Windows.Forms.Label lblport;
        /// <summary>
        /// Its text goes to Int32.Parse in connectimapotherclient, so text that is not a number
        /// fails the connection.
        /// </summary>
        private System.Windows.Forms.TextBox imapport;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
