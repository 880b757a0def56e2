/*
 * Opens .olm files as archives through SevenZipExtractor, browses their folders and shows their
 * items. OpenOlmFile indexes each matching archive entry into per-file folder and item records and
 * builds a checked tree from the folder paths. Selecting a tree node reads the headers of that
 * folder's entries into the list, and selecting a row reads the full message, fills the header
 * labels, shows the body and writes the attachments to disk. Everything runs on shared form state:
 * sourceFiles, the combined folder and item lists, selectedSourceFile and tempFolderPath, which
 * OpenOlmFile sets before any row can be shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using SevenZip;

namespace BRAROVO
{
    public partial class Form1
    {
        /// <summary>
        /// Group 1 is the item kind and group 2 the folder path below the kind directory, taken
        /// greedily up to the last slash. "Local/com.microsoft.__Messages/Inbox/Sub/m1.xml" gives
        /// "Messages" and "Inbox/Sub"; an .xml directly under the kind directory has no folder
        /// segment and does not match.
        /// </summary>
        private static readonly Regex ItemEntry = new Regex(@"^(?:Accounts/[^/]+|Local)/com\.microsoft\.__(Messages|Contacts|Calendars|Tasks|Notes)/(.+)/[^/]+\.xml$");
        /// <summary>
        /// Maps each kind that the regex can capture to a folder class, so the lookup in
        /// OpenOlmFile always finds a key.
        /// </summary>
        private static readonly Dictionary<string, string> FolderClasses = new Dictionary<string, string>
        {
            { "Messages", "IPF.Note" }, { "Contacts", "IPF.Contact" }, { "Calendars", "IPF.Appointment" }, { "Tasks", "IPF.Task" }, { "Notes", "IPF.StickyNote" },
        };

        private void Form1_LoadHandler(object sender, EventArgs e)
        {
            Form1_Load();
            SetupColumnImages();
            InitializeControls();
            StartActivationCheck();
        }

        /// <summary>
        /// Opens the chosen .olm files: each archive's item folders become checked nodes under a
        /// root named after the file. A file that is not an archive or holds no items is refused
        /// before anything in the window changes.
        /// </summary>
        private void ImportOlmFiles(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "OLM files (*.olm)|*.olm|All files (*.*)|*.*";
                dialog.Multiselect = true;
                // A cancelled dialog returns before any file is touched.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Files are opened one at a time; a file that OpenOlmFile refuses with a message
                // does not stop the ones after it.
                foreach (string file in dialog.FileNames)
                {
                    OpenOlmFile(file);
                }
            }
        }

        private void OpenOlmFile(string filePath)
        {
            SevenZipExtractor archive;
            try
            {
                archive = new SevenZipExtractor(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(filePath + " : " + ex.Message, pd.pd_title);
                return;
            }
            sourceFileList source = new sourceFileList { FilePath = filePath, FolderList = new List<clsFolderList>(), olmfolderInfo = new List<OLMFolderInfo>(), olmfileInfo = new List<OLMFileInfo>(), zipfile = archive };
            foreach (ArchiveFileInfo entry in archive.ArchiveFileData)
            {
                Match match = ItemEntry.Match(entry.FileName);
                if (entry.IsDirectory || !match.Success)
                {
                    continue;
                }
                // Path.GetDirectoryName returns backslashes on Windows, so they are turned back
                // into the archive's forward slashes to match the stored FolderPath values.
                string folderPath = Path.GetDirectoryName(entry.FileName).Replace('\\', '/');
                // The first entry of a folder adds one record to olmfolderInfo and one to
                // FolderList together, so both lists keep the same index for the same folder,
                // which the tree loop relies on.
                if (!source.olmfolderInfo.Any(folder => folder.FolderPath == folderPath))
                {
                    source.olmfolderInfo.Add(new OLMFolderInfo { FolderPath = folderPath, FolderTreePath = match.Groups[2].Value });
                    // For "C:\a.olm" and folder "Inbox/Sub" the FullPath becomes
                    // "C:\a.olm\Inbox\Sub".
                    source.FolderList.Add(new clsFolderList { FullPath = filePath + "\\" + match.Groups[2].Value.Replace('/', '\\'), type = FolderClasses[match.Groups[1].Value], MessageHeaderList = new List<clsMessageHeader>() });
                }
                source.olmfileInfo.Add(new OLMFileInfo { FolderPath = folderPath, FullFilePath = entry.FileName, FileName = Path.GetFileName(entry.FileName), entry = entry });
            }
            // No matching entries means the archive is released and the window is left unchanged.
            if (source.olmfileInfo.Count == 0)
            {
                archive.Dispose();
                MessageBox.Show(filePath + " : no items were found in this file.", pd.pd_title);
                return;
            }

            ControlsDisable();
            ControlProgressIndeterminate();
            TreeViewBeginUpdate();
            TreeNode root = treeView1.Nodes.Add(filePath, filePath);
            root.Checked = true;
            for (int i = 0; i < source.olmfolderInfo.Count; i++)
            {
                TreeNode node = root;
                foreach (string segment in source.olmfolderInfo[i].FolderTreePath.Split('/'))
                {
                    // An existing child is reused by key, so "Inbox" and "Inbox/Sub" share a
                    // single Inbox node; each segment is checked as it is passed.
                    node = node.Nodes.ContainsKey(segment) ? node.Nodes[segment] : node.Nodes.Add(segment, segment);
                    node.Checked = true;
                }
                // The deepest node reached stands for the folder, and the same index i ties it to
                // the matching FolderList record.
                source.olmfolderInfo[i].TreeNode = node;
                source.FolderList[i].TreeNode = node;
            }
            treeView1.ExpandAll();
            TreeViewEndUpdate();

            // The shared lists are extended only after the tree is built; extractor,
            // sourceFilePath and destinationStoreName then point at the most recently opened file.
            sourceFiles.Add(source);
            folderList.AddRange(source.FolderList);
            olmfolderInfo.AddRange(source.olmfolderInfo);
            olmfileInfo.AddRange(source.olmfileInfo);
            extractor = archive;
            sourceFilePath = filePath;
            destinationStoreName = Path.GetFileNameWithoutExtension(filePath);
            // Path ends with a separator; the folder is created here so that showing a message can
            // write attachments under it.
            tempFolderPath = Path.Combine(Path.GetTempPath(), "BRAROVO") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(tempFolderPath);
            ControlProgressReset();
            ControlsRestore();
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks made from code raise Action Unknown and are skipped, so only a user's click
            // cascades to the child nodes and the cascade does not restart for every child it
            // sets.
            if (e.Action != TreeViewAction.Unknown)
            {
                SetChildNodesChecked(e.Node, e.Node.Checked);
            }
        }

        /// <summary>
        /// Lists the items of the selected folder.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedPath = e.Node.FullPath;
            // The root and intermediate nodes belong to no folder record, so they leave the list
            // empty.
            sourceFileList source = sourceFiles.FirstOrDefault(file => file.olmfolderInfo.Any(folder => folder.TreeNode == e.Node));
            messageListView.ClearObjects();
            if (source == null)
            {
                return;
            }
            selectedSourceFile = source;
            sourceFilePath = source.FilePath;
            OLMFolderInfo folderInfo = source.olmfolderInfo.First(folder => folder.TreeNode == e.Node);
            currentFolder = source.FolderList.First(folder => folder.TreeNode == e.Node);
            listFolder = currentFolder;
            OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
            reader.ExtractZipFile(source.zipfile);
            List<clsMessageHeader> rows = new List<clsMessageHeader>();
            foreach (OLMFileInfo file in source.olmfileInfo.Where(file => file.FolderPath == folderInfo.FolderPath))
            {
                // Rows are numbered from 1 in archive entry order.
                rows.Add(reader.GetMessageHeader(file.entry, rows.Count + 1));
            }
            currentFolder.MessageHeaderList = rows;
            messageListView.SetObjects(rows);
            label1.Text = "File List : " + rows.Count;
        }

        /// <summary>
        /// Shows the selected item: its header, its body and its attachments.
        /// </summary>
        private void messageListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsMessageHeader header = messageListView.SelectedObject as clsMessageHeader;
            // A row can only be read once a folder has been selected, since selectedSourceFile
            // supplies the archive.
            if (header == null || selectedSourceFile == null)
            {
                return;
            }
            OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
            reader.ExtractZipFile(selectedSourceFile.zipfile);
            MapiMessage message = reader.GetOlmMapiMessage(header.entry, header.entry.FileName);
            label3.Text = header.szFrom;
            label5.Text = header.szTo;
            label7.Text = header.szCc;
            label9.Text = header.szSubject;
            label11.Text = header.szDate;
            // A plain-text body is HTML-encoded inside pre, so text such as "<b>" shows literally
            // with its line breaks kept.
            webBrowser1.DocumentText = string.IsNullOrEmpty(message.BodyHtml) ? "<pre>" + HttpUtility.HtmlEncode(message.Body) + "</pre>" : message.BodyHtml;
            listView1.Items.Clear();
            string folder = Path.Combine(tempFolderPath, "Attachments");
            Directory.CreateDirectory(folder);
            foreach (MapiAttachment attachment in message.Attachments)
            {
                // Path.GetFileName drops any directory part of the attachment name so the file
                // lands in the Attachments folder; two attachments with the same name overwrite
                // one another.
                AttachmentList file = new AttachmentList { fileName = attachment.FileName, filepath = Path.Combine(folder, Path.GetFileName(attachment.FileName)) };
                File.WriteAllBytes(file.filepath, attachment.BinaryData);
                listView1.Items.Add(new ListViewItem(file.fileName) { Tag = file });
            }
        }
    }
}
