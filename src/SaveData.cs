/*
 * A Windows Forms dialog that picks mail folders from a checkable tree and starts an export into
 * NSF files under a chosen destination folder. The form has no title bar to drag, so the mouse
 * handlers move it, and checking a tree node cascades the same state to its whole subtree. The
 * Convert button either starts LoadData on a BackgroundWorker or closes the form, depending on its
 * caption. Code running off the UI thread asks ContainsNodeByFullName whether a folder path is
 * checked, and that method marshals the tree walk back to the control's thread.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using SevenZip;

namespace BRAROVO
{
    public partial class SaveData : Form
    {
        private TreeView _treeView;
        private string _softwareAs;
        private string _destinationStoreName;
        private string _sourceOLMPath;
        private List<clsFolderList> _folderList;
        private List<sourceFileList> _sourceFileListData;
        private clsFolderList _currentFolderInfo;
        private Product _pd;
        private List<OLMFolderInfo> _olmfolderInfo;
        private List<OLMFileInfo> _olmfileInfo;
        private SevenZipExtractor _zipfile;
        private string _tempPath;
        private string saveFormat;
        private string destinationPath;
        private string currentFolderPath;
        private sourceFileList currentSourceFile;
        private List<ExportDataOption> exportOptions;
        /// <summary>
        /// GetCheckedValue searches these nodes by full path.
        /// </summary>
        private List<TreeNode> folderNodes;
        /// <summary>
        /// Cursor position in client coordinates at MouseDown, kept so the form does not jump when
        /// a drag starts.
        /// </summary>
        private Point dragOffset;
        private bool dragging;
        /// <summary>
        /// Reset to 0 each time an export is requested from the Convert button.
        /// </summary>
        private int cancelFlag;
        private string pstFileName;
        private int pstFileIndex;
        private System.Threading.Thread exportThread;
        private System.ComponentModel.BackgroundWorker exportWorker;
        private OlmLibrary.OlmExtractor olmParser;
        private Aspose.Email.Storage.Pst.FolderInfo currentPstFolder;
        private string nsfdestinationPath;
        private string AddressBooknsfdestinationPath;

        public TreeView treeView
        {
            get
            {
                return this._treeView;
            }
            set
            {
                this._treeView = value;
            }
        }

        public string SoftwareAs
        {
            get { return this._softwareAs; }
            set { this._softwareAs = value; }
        }

        public string DestinationStoreName
        {
            get { return this._destinationStoreName; }
            set { this._destinationStoreName = value; }
        }

        public string SourceOLMPath
        {
            get { return this._sourceOLMPath; }
            set { this._sourceOLMPath = value; }
        }

        public List<clsFolderList> FolderList
        {
            get { return this._folderList; }
            set { this._folderList = value; }
        }

        public List<sourceFileList> sourceFileListData
        {
            get { return this._sourceFileListData; }
            set { this._sourceFileListData = value; }
        }

        public clsFolderList currentFolderInfo
        {
            get { return this._currentFolderInfo; }
            set { this._currentFolderInfo = value; }
        }

        public Product pd
        {
            get { return this._pd; }
            set { this._pd = value; }
        }

        public List<OLMFolderInfo> olmfolderInfo
        {
            get { return this._olmfolderInfo; }
            set { this._olmfolderInfo = value; }
        }

        public List<OLMFileInfo> olmfileInfo
        {
            get { return this._olmfileInfo; }
            set { this._olmfileInfo = value; }
        }

        public SevenZipExtractor zipfile
        {
            get { return this._zipfile; }
            set { this._zipfile = value; }
        }

        public string tempPath
        {
            get { return this._tempPath; }
            set { this._tempPath = value; }
        }


        public SaveData()
        {

            // Fields are set before InitializeComponent, so any handler raised while the designer
            // builds the controls already sees these values.
            saveFormat = "MICROSOFT OUTLOOK";
            destinationPath = "";
            currentFolderPath = "";
            this.exportOptions = new List<ExportDataOption>();
            dragOffset = new Point(0, 0);
            folderNodes = new List<TreeNode>();
            nsfdestinationPath = "";
            AddressBooknsfdestinationPath = "";
            this.InitializeComponent();
        }

        private void SaveData_MouseDown(object sender, MouseEventArgs e)
        {

            dragging = true;
            // The form only moves while this flag is set, so a move with no button pressed does
            // nothing.
            dragOffset = new Point(e.X, e.Y);
        }

        private void SaveData_MouseUp(object sender, MouseEventArgs e)
        {

            dragging = false;
        }

        private void SaveData_MouseMove(object sender, MouseEventArgs e)
        {

            if (dragging)
            {

                // The cursor is converted to screen coordinates and the grab offset is subtracted,
                // which keeps the grabbed point under the cursor: a press at (10,5) with the
                // cursor now at screen (300,200) puts the form at (290,195).
                Point point = base.PointToScreen(e.Location);

                Location = new Point(point.X - dragOffset.X, point.Y - dragOffset.Y);

            }
        }

        /// <summary>
        /// Reports whether a COM type can be found for the ProgID "Outlook.Application", trying the
        /// plain ProgID first and then a versioned one.
        /// </summary>
        private bool IsValidMail()
        {
            Type outlookType = null;
            try
            {
                outlookType = Type.GetTypeFromProgID("Outlook.Application", throwOnError: false);
                if (outlookType == null)
                {
                    RegistryKey registryKey = null;
                    try
                    {
                        // The key under the current user is opened read-only; if it is missing,
                        // the ProgID lookup is not retried and the result stays false.
                        registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", writable: false);
                        if (registryKey != null)
                        {

                            double highestVersion = 0.0;

                            double version = 0.0;
                            string[] subKeyNames = registryKey.GetSubKeyNames();
                            for (int i = 0; i < subKeyNames.Length; i++)
                            {

                                if (version > highestVersion)
                                {

                                    highestVersion = version;
                                }
                            }

                            registryKey.Close();
                            if (highestVersion != 0.0)
                            {
                                // The version is only appended when highestVersion is non-zero,
                                // and any comma from a culture's decimal separator is turned into
                                // a dot to form the ProgID.
                                outlookType = Type.GetTypeFromProgID("Outlook.Application." + highestVersion.ToString().Replace(",", "."), throwOnError: false);
                            }
                        }
                    }

                    catch
                    {

                        // The key is closed here as well, because an exception thrown before the
                        // Close call above would otherwise leave it open.
                        if (registryKey != null)
                        {
                            registryKey.Close();
                        }
                    }
                }
            }
            catch
            {
            }

            // Any exception in the outer block also lands here with outlookType still null, so the
            // method answers false instead of throwing.
            return outlookType != null;
        }

        private void BtnLoadFiles_Click(object sender, EventArgs e)
        {
            try
            {
                this.cancelFlag = 0;
                // An export needs a destination folder, so nothing starts until one has been
                // chosen.
                if (destinationPath == "" || destinationPath == null)
                {
                    MessageBox.Show("Please select Mail Storage Location", pd.pd_title);
                }
                else
                {
                    if (btnConvert.Text == "Start Export")
                    {

                        // If SoftwareAs is anything other than "No", this message appears but the
                        // export still starts.
                        if (SoftwareAs != "No")
                        {
                            MessageBox.Show("Please install Lotus Notes", pd.pd_title);
                        }
                        try
                        {
                            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
                            backgroundWorker.DoWork += this.LoadData;
                            // LoadData runs on a thread-pool thread. Any exception it throws ends
                            // up in the worker's completion result rather than in the catch below,
                            // which only covers creating and starting the worker.
                            backgroundWorker.RunWorkerAsync();
                        }

                        catch (Exception)
                        {
                        }
                    }

                    else
                    {
                        // When the caption is not "Start Export", the same button closes the
                        // dialog.
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, pd.pd_title);
            }
        }

        private bool IsContains(DateTime targetDate, DateTime startDate, DateTime endDate)
        {
            // Both bounds are exclusive, so a date equal to startDate or endDate counts as outside
            // the range.
            return startDate < targetDate && targetDate < endDate;
        }

        /// <summary>
        /// The first node in folderNodes whose FullPath matches decides the answer; when no node
        /// matches, the result is false.
        /// </summary>
        private bool GetCheckedValue(string path)
        {
            bool result = false;
            foreach (TreeNode item in folderNodes)
            {
                if (item.FullPath == path)
                {
                    if (item.Checked)
                    {
                        result = true;
                        break;
                    }
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets chkValue on every descendant, working depth first. A leaf returns false and true is
        /// never produced, so the early return never stops the walk and the result is always false.
        /// </summary>
        private bool SetAllCheckedValue(TreeNode treenode, bool chkValue)
        {
            if (treenode.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode node in treenode.Nodes)
            {
                node.Checked = chkValue;
                if (SetAllCheckedValue(node, chkValue))
                {
                    return true;
                }
            }
            return false;
        }

        private void treeFolders_AfterCheck(object sender, TreeViewEventArgs e)
        {

            // Setting Checked on a child raises AfterCheck again. The handler is detached first so
            // that the cascade below does not re-enter itself once for every descendant.
            treeFolders.Invoke(new MethodInvoker(this.RemoveAfterCheckHandler));

            if (e.Node.Checked)
            {
                SetAllCheckedValue(e.Node, chkValue: true);
            }
            else
            {
                SetAllCheckedValue(e.Node, chkValue: false);
            }

            // The handler is reattached so that later clicks by the user still cascade.
            treeFolders.Invoke(new MethodInvoker(this.AddAfterCheckHandler));
        }

        private void RemoveAfterCheckHandler()
        {
            treeFolders.AfterCheck -= treeFolders_AfterCheck;
        }

        private void AddAfterCheckHandler()
        {
            treeFolders.AfterCheck += treeFolders_AfterCheck;
        }

        private void grpFormats_Enter(object sender, EventArgs e)
        {
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects the archive entries of the current source file whose FolderPath equals the
        /// filter exactly. When SoftwareAs is not "No", only the first 30 matching entries are
        /// kept, because the counter reaches 31 on the next match and the loop breaks before adding
        /// it.
        /// </summary>
        private List<ArchiveFileInfo> LoadZipFIleToList(string folderFilterName)
        {

            List<ArchiveFileInfo> list = new List<ArchiveFileInfo>();
            int num = 0;
            foreach (OLMFileInfo item in currentSourceFile.olmfileInfo)
            {
                if (folderFilterName == item.FolderPath)
                {
                    if (SoftwareAs != "No")
                    {
                        num++;
                        if (num > 30)
                        {
                            break;
                        }
                    }
                    list.Add(item.entry);
                }
            }

            return list;
        }

        /// <summary>
        /// Pre-order walk that goes into the children of unchecked nodes too, so a checked node
        /// under an unchecked parent is still collected.
        /// </summary>
        private void getAllChildCheckedNodes(List<TreeNode> checkedNodes, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    checkedNodes.Add(node);
                }
                getAllChildCheckedNodes(checkedNodes, node.Nodes);
            }
        }

        private List<TreeNode> getAllCheckedNodes(TreeView treeView)
        {

            List<TreeNode> list = new List<TreeNode>();
            getAllChildCheckedNodes(list, treeView.Nodes);

            return list;
        }

        private bool ContainsNodeByFullName(string path)
        {

            List<TreeNode> treeNodeCollection;
            MethodInvoker method = null;

            bool itemFound = false;

            // The tree may only be read on its own thread. From a worker thread the search runs
            // through Invoke, which blocks until the delegate finishes, so itemFound is already
            // set when it is returned below.
            if (btnConvert.InvokeRequired)
            {

                if (method == null)
                {
                    method = delegate
                    {
                        foreach (TreeNode node in this.getAllCheckedNodes(treeFolders))
                        {
                            if (node.FullPath == path)
                            {
                                itemFound = true;
                                break;
                            }
                        }
                    };
                }
                btnConvert.Invoke(method);
            }

            else
            {
                treeNodeCollection = this.getAllCheckedNodes(treeFolders);
                foreach (TreeNode item in treeNodeCollection)
                {

                    if (item.FullPath == path)
                    {

                        itemFound = true;

                        break;
                    }
                }
            }

            return itemFound;
        }

        /// <summary>
        /// Builds the target file as destinationPath\DestinationStoreName plus "_addressbook" when
        /// addressBook is true, plus ".NSF". For example, "C:\Out" with store "Mail" and an address
        /// book gives "C:\Out\Mail_addressbook.NSF".
        /// </summary>
        private string GetTargetNSFPath(string filename, bool addressBook)
        {
            string suffix = "";
            if (addressBook)
            {
                suffix = "_addressbook";
            }
            string nsfPath = destinationPath + "\\" + DestinationStoreName + suffix + ".NSF";
            // If that file exists, the current time without spaces, colons and slashes goes between
            // the store name and the suffix. This is checked only once.
            if (File.Exists(nsfPath))
            {
                string timeStamp = DateTime.Now.ToString();
                // The layout of DateTime.Now.ToString() depends on the current culture. Only
                // spaces, colons and slashes are removed, so any other separators, such as dots,
                // stay in the name.
                timeStamp = timeStamp.Replace(" ", "").Replace(":", "").Replace("/", "");
                nsfPath = destinationPath + "\\" + DestinationStoreName + timeStamp + suffix + ".NSF";
            }
            return nsfPath;
        }
    }
}
