/*
 * Wires the main window's menu, toolbar and context-menu events to actions. Some handlers pass a
 * string from pd to Process.Start, and others build a modal child dialog. Each dialog handler
 * copies the same shared form state into the new dialog's fields before ShowDialog, so that state
 * must be filled in first. The dialog's closed handler is created once, cached in a field, and
 * reused for every later dialog. Closing the form asks for confirmation, and Dispose releases the
 * designer components.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using Aspose.Email.Mapi;
using System.Management;
using SevenZip;

namespace BRAROVO
{
    public partial class Form1 : Form
    {
        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            // Process.Start hands the string to the shell, so whatever pd_about_url holds is
            // opened by its default handler.
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }

        /// <summary>
        /// Unlike the Office365 and GMailMigration handlers, this one has no empty-tree check, so
        /// the SaveData dialog opens even before anything is loaded.
        /// </summary>
        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            SaveData f2 = new SaveData();
            f2.Owner = this;
            f2.tempPath = tempFolderPath;
            f2.treeView = this.treeView1;
            f2.SoftwareAs = editionMode;
            f2.SourceOLMPath = sourceFilePath;
            f2.FolderList = folderList;
            f2.sourceFileListData = sourceFiles;
            f2.currentFolderInfo = currentFolder;
            // The dialog gets references to the same objects the main form holds, such as the tree
            // view and folder lists.
            f2.pd = pd;
            f2.olmfolderInfo = olmfolderInfo;
            f2.olmfileInfo = olmfileInfo;
            f2.zipfile = extractor;
            f2.DestinationStoreName = destinationStoreName;
            f2.StartPosition = FormStartPosition.CenterParent;
            // The delegate is created only on first use and then reused, so every SaveData
            // instance reports to the same SaveData_FormClosed method.
            if (saveDataClosedHandler == null)
            {
                saveDataClosedHandler = new FormClosedEventHandler(SaveData_FormClosed);
            }
            f2.FormClosed += saveDataClosedHandler;
            // This call is modal, so it returns only after the dialog closes and its FormClosed
            // handler has run.
            f2.ShowDialog();
        }

        private void menuBuyOnline_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        private void menuSupport_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_support_url);
        }

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Both arguments are null, so ImportOlmFiles must not rely on sender or e when it is
            // called from here.
            ImportOlmFiles(null, null);
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Reuses the toolbar handler, which ignores its arguments, so the Export button opens
            // the same SaveData dialog.
            toolStripButton3_Click(null, null);
        }

        private void menuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Right-Click Menu Functions

        #region Menu Event handlers

        private void infoAbout_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }
        private void infoBuyOnline_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }
        private void infoSupport_Click(object sender, System.EventArgs e)
        {
            // This entry opens pd_helpurl, while menuSupport_Click opens pd_support_url.
            System.Diagnostics.Process.Start(pd.pd_helpurl);
        }

        private void menuMigrateToOffice365_Click(object sender, System.EventArgs e)
        {
            // With no tree nodes there is nothing to pass on, so the click returns without
            // building the dialog.
            if (treeView1.Nodes.Count == 0)
            {
                return;
            }
            Office365 om = new Office365();
            om.Owner = this;
            om.tempPath = tempFolderPath;
            om.treeView = this.treeView1;
            om.SoftwareAs = editionMode;
            om.SourceOLMPath = sourceFilePath;
            om.FolderList = folderList;
            om.sourceFileListData = sourceFiles;
            om.currentFolderInfo = currentFolder;
            om.pd = pd;
            // Unlike SaveData, this dialog also receives the plan from lc.
            om.Plan = lc.Plan;
            om.olmfolderInfo = olmfolderInfo;
            om.olmfileInfo = olmfileInfo;
            om.zipfile = extractor;
            om.DestinationStoreName = destinationStoreName;
            om.StartPosition = FormStartPosition.CenterParent;

            if (office365ClosedHandler == null)
            {
                office365ClosedHandler = new FormClosedEventHandler(Office365_FormClosed);
            }
            om.FormClosed += office365ClosedHandler;
            om.ShowDialog();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The message text is looked up by its numeric id. Answering No sets Cancel, which
            // keeps the form open, and any other answer lets the close go ahead.
            if (MessageBox.Show(StringTable.Get(16262), pd.pd_title, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void olm1ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// This runs every time the context menu opens, not when an item is chosen. With a
        /// non-empty message list, it opens the dialog for the current list selection.
        /// </summary>
        private void rightClickMenu_Opened(object sender, System.EventArgs e)
        {
            if (messageListView.Items.Count == 0)
            {
                return;
            }
            RightExportItems rClickExport = new RightExportItems();
            rClickExport.Owner = this;
            rClickExport.tempPath = tempFolderPath;
            // This dialog gets listFolder and selectedPath instead of the tree and folder lists
            // the other dialogs receive.
            rClickExport.folderClass = listFolder;
            rClickExport.SoftwareAs = editionMode;
            rClickExport.OLMFilePath = sourceFilePath;
            rClickExport.objectListView1 = this.messageListView;
            rClickExport.pd = pd;
            rClickExport.SelectedFolder = selectedPath;
            rClickExport.DestinationStoreName = destinationStoreName;
            // Uses CenterScreen, whereas the other dialogs are centred on their owner.
            rClickExport.StartPosition = FormStartPosition.CenterScreen;
            if (rightExportClosedHandler == null)
            {
                rightExportClosedHandler = new FormClosedEventHandler(RightExportItems_FormClosed);
            }
            rClickExport.FormClosed += rightExportClosedHandler;
            rClickExport.ShowDialog();
        }

        private void toolStripMenuItem14_Click(object sender, System.EventArgs e)
        {
            // Same empty-tree guard as the Office365 handler.
            if (treeView1.Nodes.Count == 0)
            {
                return;
            }

            GMailMigration importGmail = new GMailMigration();
            importGmail.Owner = this;
            importGmail.tempPath = tempFolderPath;
            importGmail.treeView = this.treeView1;
            importGmail.SoftwareAs = editionMode;
            importGmail.SourceOLMPath = sourceFilePath;
            importGmail.FolderList = folderList;
            importGmail.sourceFileListData = sourceFiles;
            importGmail.currentFolderInfo = currentFolder;
            importGmail.pd = pd;
            importGmail.Plan = lc.Plan;
            importGmail.olmfolderInfo = olmfolderInfo;
            importGmail.olmfileInfo = olmfileInfo;
            importGmail.zipfile = extractor;
            importGmail.DestinationStoreName = destinationStoreName;
            importGmail.StartPosition = FormStartPosition.CenterParent;

            if (gmailClosedHandler == null)
            {
                gmailClosedHandler = new FormClosedEventHandler(GMailMigration_FormClosed);
            }
            importGmail.FormClosed += gmailClosedHandler;
            importGmail.ShowDialog();
        }

        private void lblCredit_Click(object sender, System.EventArgs e)
        {
            // Only sets the flag, and nothing in these handlers clears it again.
            this.creditClicked = true;
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call, while the base class still
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
