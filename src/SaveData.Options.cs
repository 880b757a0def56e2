/*
 * Lets the user pick an export target and builds the checkable tree of source folders on the
 * SaveData form. On load the form fills the export list with eleven options, selects the first one
 * and builds the folder tree. In that tree each source file is a root node, and each folder path
 * relative to that root becomes a chain of nested nodes that folders with a common prefix share.
 * The list handlers and the radio and combo handlers all write the shared saveFormat string, and
 * only "pst" enables the split-size group. Checking or selecting one export option unchecks all
 * the others, so at most one stays checked.
 */
using System;
using System.IO;
using System.Management;
using Paravit;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using System.Drawing;
using System.Windows.Forms;
using SevenZip;
using MRG.Controls.UI;
using Aspose.Email.Mapi;
using System.Web;

namespace BRAROVO
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Rebuilds treeFolders from sourceFileListData. For example, with item.FilePath "R" and
        /// folder.FullPath "R\Inbox\Work", the Replace leaves "\Inbox\Work". Splitting that gives
        /// "", "Inbox" and "Work", and the empty segment is skipped. Node "Inbox\" is then found or
        /// created under root "R", and node "Inbox\Work\" is found or created under it. Each branch
        /// repeats this walk and differs only in which folder.type values it accepts.
        /// </summary>
        void LoadFolderList(string foldertype)
        {
            // Only the tree is cleared; folderNodes is only appended to here, so a second call
            // adds its new nodes after the ones already in it.
            treeFolders.Nodes.Clear();
            foreach (var item in sourceFileListData)
            {
                // Starts at 10 for the root node only; GetFolderType overwrites it for every path
                // segment, and the variable is not reset before the next folder.
                int iconint = 10;
                // Both the key and the text are the source file path, and each root starts
                // checked.
                TreeNode treenode = treeFolders.Nodes.Add(item.FilePath, item.FilePath, iconint, iconint);
                treenode.Checked = true;
                // Only backslash separates segments, so a forward slash stays inside a segment
                // name.
                string PathSeparator = @"\";
                foreach (var folder in item.FolderList)
                {

                    // foldertype is compared exactly and case-sensitively. Unlike the other
                    // branches, this one adds every folder whatever its folder.type is.
                    if (foldertype == "ZIMBRA") // ZIMBRA Folder List
                    {
                        // SelectedPath and TempNode start fresh for each folder, so one folder's
                        // walk never continues from another folder's last node.
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;
                        // A folder with no FullPath adds no node and leaves folder.TreeNode
                        // unchanged.
                        if (Path != null)
                        {
                            // Replace removes every occurrence of the root path, not just a
                            // leading one, which leaves the path relative to the root node.
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                // A leading separator, a trailing separator and doubled separators
                                // all produce empty segments, and these are skipped without adding
                                // a level.
                                if (node != "")
                                {
                                    // The key builds up to the whole relative path with a trailing
                                    // separator, for example "Inbox\" and then "Inbox\Work\", so
                                    // two folders that share a name under different parents get
                                    // different keys.
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    // With searchAll set to true, Find searches the whole subtree
                                    // of this root only, so the same relative path under another
                                    // source file still gets its own node.
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        // TempNode is still null only while no earlier segment of
                                        // this folder was found or created, so the node goes
                                        // directly under the root.
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            // folderNodes receives only nodes created here; reused
                                            // nodes and root nodes are not added again.
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            // folder.TreeNode ends as the deepest node this folder
                                            // created. If every segment already existed, it keeps
                                            // whatever value it had before.
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            // The new node becomes a child of the previous
                                            // segment's node, which keeps the nesting in the same
                                            // order as the path.
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        // An existing node is reused, so later missing segments
                                        // attach under it; when several nodes match, the first one
                                        // is used.
                                        TempNode = treenodecollection[0];
                                    }
                                    // Every node on the path is expanded, including reused ones,
                                    // so the folder's position stays visible.
                                    TempNode.Expand();
                                }
                            }
                        }
                    }

                    else if (foldertype == "exchange") // Exchange Folder List
                    {
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;

                        // The match is a lowercase substring test: any type containing "exchange"
                        // is accepted. Null paths are skipped before folder.type is lowercased.
                        if (Path != null && folder.type.ToLower().Contains("exchange"))
                        {
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                if (node != "")
                                {
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        TempNode = treenodecollection[0];
                                    }
                                    TempNode.Expand();
                                }
                            }
                        }
                    }

                    else if (foldertype == "MSGGMAIL") // MSG GMAIL Folder List
                    {
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;

                        // Only types containing "msg gmail" (case ignored) are accepted here.
                        if (Path != null && folder.type.ToLower().Contains("msg gmail"))
                        {
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                if (node != "")
                                {
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        TempNode = treenodecollection[0];
                                    }
                                    TempNode.Expand();
                                }
                            }
                        }
                    }


                    else if (foldertype == "MSGOUTLOOK") // MSG OUTLOOK Folder List
                    {
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;

                        // Only types containing "msg outlook" (case ignored) are accepted here.
                        if (Path != null && folder.type.ToLower().Contains("msg outlook"))
                        {
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                if (node != "")
                                {
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        TempNode = treenodecollection[0];
                                    }
                                    TempNode.Expand();
                                }
                            }
                        }
                    }

                    else if (foldertype == "gmail") // GMAIL Folder List
                    {
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;

                        // Any type containing "gmail" is accepted, so types containing "msg gmail"
                        // also pass this test.
                        if (Path != null && folder.type.ToLower().Contains("gmail"))
                        {
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                if (node != "")
                                {
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        TempNode = treenodecollection[0];
                                    }
                                    TempNode.Expand();
                                }
                            }
                        }
                    }

                    else if (foldertype == "outlook") // OUTLOOK Folder List
                    {
                        string SelectedPath = "";
                        TreeNode TempNode = null;
                        string Path = folder.FullPath;

                        // Any type containing "outlook" is accepted, so types containing "msg
                        // outlook" also pass this test.
                        if (Path != null && folder.type.ToLower().Contains("outlook"))
                        {
                            Path = Path.Replace(item.FilePath, "");
                            foreach (var node in Path.Split(PathSeparator.ToCharArray()))
                            {
                                if (node != "")
                                {
                                    SelectedPath += node + PathSeparator;
                                    iconint = GetFolderType(node, folder.type);
                                    var treenodecollection = treenode.Nodes.Find(SelectedPath, true);
                                    if (treenodecollection.Length == 0)
                                    {
                                        if (TempNode == null)
                                        {
                                            TempNode = treenode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                        else
                                        {
                                            TempNode = TempNode.Nodes.Add(SelectedPath, node, iconint, iconint);
                                            folderNodes.Add(TempNode);
                                            TempNode.Checked = true;
                                            folder.TreeNode = TempNode;
                                        }
                                    }
                                    else
                                    {
                                        TempNode = treenodecollection[0];
                                    }
                                    TempNode.Expand();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form and makes no change to saveFormat or to the folder tree.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the export list, sets the default format, builds the folder tree, then sets up
        /// olmParser and the split size.
        /// </summary>
        private void SaveData_Load(object sender, EventArgs e)
        {
            // Only this first entry sets exportcheck; none of the later ten entries do.
            ExportDataOption data = new ExportDataOption();
            data.exportcheck = true;
            data.ExportOption = "Pst";
            data.ExportDesc = "Open instantly in Outlook. Size up to 50 GB";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Live Exchange Server";
            data.ExportDesc = "Directly migrate your data to Exchange mailbox.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Office 365 for Business";
            data.ExportDesc = "Directly migrate your data to Office 365 for Business.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Lotus Notes";
            data.ExportDesc = "Directly open imported mailbox in Lotus Notes.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Thunderbird (Windows)";
            data.ExportDesc = "Open instantly in Thunderbird.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Office 365";
            data.ExportDesc = "Directly migrate your data to Office 365.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "CSV converter";
            data.ExportDesc = "Export converted data to .csv file.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Text(.txt)";
            data.ExportDesc = "Export converted data to .txt file.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Webex";
            data.ExportDesc = "Web Conferencing, Video Conferencing and Meeting";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Gsuite";
            data.ExportDesc = "Direct Migration in Gsuite mailbox.";
            exportOptions.Add(data);
            data = new ExportDataOption();

            data.ExportOption = "Zimbra";
            data.ExportDesc = "Direct Migration in Zimbra mailbox.";
            exportOptions.Add(data);

            // The objects are shown in the order they were added, so index 0 below is the "Pst"
            // entry.
            lstItems.AddObjects(exportOptions);
            // Selecting the first row can raise listView_SelectedIndexChanged, which checks that
            // row and sets saveFormat from its ExportOption.
            lstItems.SelectedIndex = 0;
            // Sets "pst" directly, so the default holds even if the selection handler has not set
            // it.
            saveFormat = "pst";
            // The "ZIMBRA" branch has no type filter, so the first tree built on load holds every
            // folder of every source.
            LoadFolderList("ZIMBRA");
            // Expands every node, not just the path nodes that LoadFolderList expanded.
            treeFolders.ExpandAll();

            // Stays disabled until radioButton4_CheckedChanged enables it for "msg".
            chkMsgOption.Enabled = false;
            olmParser = new OlmLibrary.OlmExtractor();
            // Setup happens after the lists are filled, so olmParser is created on every
            // load with the current tempPath.
            olmParser.SetTempPath(tempPath);
            // FindString returns the first item whose text begins with "10", ignoring case. If no
            // item matches it returns -1, which leaves nothing selected.
            cmbSplitSize.SelectedIndex = cmbSplitSize.FindString("10");
        }

        /// <summary>
        /// The handlers below each set one saveFormat value; "pst" is the only one that enables
        /// grpSplit.
        /// </summary>
        void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveFormat = "pst";
            grpSplit.Enabled = true;
        }

        void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveFormat = "csv";
            grpSplit.Enabled = false;
        }

        void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveFormat = "txt";
            grpSplit.Enabled = false;
        }

        void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveFormat = "doc";
            grpSplit.Enabled = false;
        }

        void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveFormat = "vcf";
            grpSplit.Enabled = false;
        }

        void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            saveFormat = "mbox";
            grpSplit.Enabled = false;
        }

        void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            saveFormat = "ics";
            grpSplit.Enabled = false;
        }

        /// <summary>
        /// Sets the "msg" format and also decides whether chkMsgOption is usable.
        /// </summary>
        void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            saveFormat = "msg";
            grpSplit.Enabled = false;
            // chkMsgOption follows chkEnableMsgOption only at the moment "msg" is chosen. A later
            // change to chkEnableMsgOption is not reflected here.
            if (chkEnableMsgOption.Checked)
            {
                chkMsgOption.Enabled = true;
            }
            else
            {
                chkMsgOption.Enabled = false;
            }
        }

        void radioButton5_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the typed split size and resets it to "0" when the text is negative or is not a
        /// whole number. Zero and positive values are accepted without any message.
        /// </summary>
        void comboBoxDivide_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text is skipped, so clearing the box shows no message.
                if (cmbSplitSize.Text != "")
                {
                    // For example, "-5" converts to -5, so the message appears and the text
                    // becomes "0".
                    if (Convert.ToInt32(cmbSplitSize.Text) < 0)
                    {
                        MessageBox.Show("Invalid Number...", "Backup");
                        cmbSplitSize.Text = "0";
                        cmbSplitSize.Focus();
                    }
                }
            }
            catch
            {
                // Convert.ToInt32 throws for text such as "abc" and for numbers outside the Int32
                // range; both end here and reset the text to "0".
                MessageBox.Show("Entered only numeric value...", "Backup");
                cmbSplitSize.Text = "0";
                cmbSplitSize.Focus();
            }
        }

        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        void radioButton13_CheckedChanged(object sender, EventArgs e)
        {

        }

        void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            saveFormat = "doc";
            grpSplit.Enabled = false;
        }

        void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            saveFormat = "office365";
            grpSplit.Enabled = false;
        }

        /// <summary>
        /// Makes the export list act as a single choice, so checking a row unchecks every other
        /// row.
        /// </summary>
        void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            OLVListItem olvItem = e.Item as OLVListItem;
            // Unchecking is ignored, so a user can end up with no row checked.
            if (olvItem != null && e.Item.Checked)
            {
                // If this changes the selection, listView_SelectedIndexChanged also runs and
                // updates saveFormat for this row.
                lstItems.SelectedItem = olvItem;
                // Holds every row object except the checked one, and each of those is unchecked.
                ArrayList ExportList = ObjectListView.EnumerableToArray(lstItems.Objects, true);
                ExportList.Remove(olvItem.RowObject);
                lstItems.UncheckObjects(ExportList);
            }
        }

        /// <summary>
        /// Keeps the checked row in step with the selected row and sets saveFormat from the chosen
        /// option.
        /// </summary>
        void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            OLVListItem olv = lstItems.SelectedItem;

            if (olv != null)
            {
                // Setting Checked can raise listView_ItemChecked, which also unchecks the other
                // rows.
                olv.Checked = true;
                ArrayList ExportList = ObjectListView.EnumerableToArray(lstItems.Objects, true);
                
                ExportList.Remove(olv.RowObject);
                lstItems.UncheckObjects(ExportList);
            }
            Object RowObject = lstItems.SelectedObject;
            // An empty selection, for example while the selection moves between rows, leaves
            // saveFormat and grpSplit unchanged.
            if (RowObject == null)
            {
                return;
            }
            ExportDataOption export = (ExportDataOption)RowObject;
            // The option text is lowercased as it stands: "Pst" gives "pst", while "Text(.txt)"
            // gives "text(.txt)", which is not the "txt" that comboBox3 sets.
            saveFormat = export.ExportOption.ToLower();
            // As in the combo handlers, only "pst" allows splitting.
            if (saveFormat == "pst")
            {
                grpSplit.Enabled = true;
            }
            else
            {
                grpSplit.Enabled = false;
            }
        }

        /// <summary>
        /// Stops the tree from repainting while checks change. Each call must be matched by
        /// TreeView1_AfterCheck, or the tree stays unpainted.
        /// </summary>
        void TreeView1_BeforeCheck()
        {
            treeFolders.BeginUpdate();
        }

        /// <summary>
        /// Ends the update started in TreeView1_BeforeCheck, so the tree repaints once with all the
        /// check changes.
        /// </summary>
        void TreeView1_AfterCheck()
        {
            treeFolders.EndUpdate();
        }
    }
}
