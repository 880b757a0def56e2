using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using Aspose.Email.Mapi;
using System.Management;
using System.Runtime.CompilerServices;
using SevenZip;

namespace BRAROVO
{
    public partial class Form1 : Form
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            // Under .NET Framework, Process.Start with a single string uses the shell, so a URL
            // opens in the default browser.
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            SaveData f2 = new SaveData();
            f2.Owner = this;
            f2.tempPath = FBukqkHS3k;
            f2.treeView = this.bQm98864wn;
            f2.SoftwareAs = Y73k7Hdfb0;
            f2.SourceOLMPath = p7ikr9BY7X;
            f2.FolderList = jmtk3DrVLe;
            f2.sourceFileListData = rNjkgHykJ4;
            f2.currentFolderInfo = K0ZkBqnM2a;
            f2.pd = pd;
            f2.olmfolderInfo = olmfolderInfo;
            f2.olmfileInfo = olmfileInfo;
            f2.zipfile = nNFkSX2R5H;
            f2.DestinationStoreName = l8qkP7CQUS;
            f2.StartPosition = FormStartPosition.CenterParent;
            // The FormClosed handler is created once, kept in a field and reused. Every later
            // dialog attaches the same delegate instance instead of a new one.
            if (B5x9Alau36 == null)
            {
                B5x9Alau36 = new FormClosedEventHandler(LEkkDUOSWM);
            }
            f2.FormClosed += B5x9Alau36;
            // ShowDialog is modal, so this method does not return until the user closes the
            // dialog.
            f2.ShowDialog();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void menuBuyOnline_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void menuSupport_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_support_url);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Null sender and event arguments are passed, so the target runs as if it were called
            // from code.
            MrWBUYMIx(null, null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Reuses the toolbar export handler, which ignores its sender and arguments.
            toolStripButton3_Click(null, null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Right-Click Menu Functions

        #region Menu Event handlers

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void infoExit_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void infoBuyOnline_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void infoSupport_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_helpurl);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void menuMigrateToOffice365_Click(object sender, System.EventArgs e)
        {
            // An empty tree means nothing has been loaded, so the migration dialog is not opened
            // at all.
            if (bQm98864wn.Nodes.Count == 0)
            {
                return;
            }
            Office365 om = new Office365();
            om.Owner = this;
            om.tempPath = FBukqkHS3k;
            om.treeView = this.bQm98864wn;
            om.SoftwareAs = Y73k7Hdfb0;
            om.SourceOLMPath = p7ikr9BY7X;
            om.FolderList = jmtk3DrVLe;
            om.sourceFileListData = rNjkgHykJ4;
            om.currentFolderInfo = K0ZkBqnM2a;
            om.pd = pd;
            // Unlike the export dialog, the migration dialogs also receive the plan from lc.
            om.Plan = lc.Plan;
            om.olmfolderInfo = olmfolderInfo;
            om.olmfileInfo = olmfileInfo;
            om.zipfile = nNFkSX2R5H;
            om.DestinationStoreName = l8qkP7CQUS;
            om.StartPosition = FormStartPosition.CenterParent;

            if (l279IgNvX8 == null)
            {
                l279IgNvX8 = new FormClosedEventHandler(zwPkhOi9sn);
            }
            om.FormClosed += l279IgNvX8;
            om.ShowDialog();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the window open; Yes lets it proceed.
            // Close() from the Exit menu raises this event too, so that path also asks for
            // confirmation.
            if (MessageBox.Show(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(16262), pd.pd_title, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void olm1ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void rightClickMenu_Opened(object sender, System.EventArgs e)
        {
            // The export dialog opens only when the list holds at least one item. With an empty
            // list, opening the menu does nothing further.
            if (MJM9pLloGU.Items.Count == 0)
            {
                return;
            }
            RightExportItems rClickExport = new RightExportItems();
            rClickExport.Owner = this;
            rClickExport.tempPath = FBukqkHS3k;
            rClickExport.folderClass = M96kGVejyw;
            rClickExport.SoftwareAs = Y73k7Hdfb0;
            rClickExport.OLMFilePath = p7ikr9BY7X;
            rClickExport.objectListView1 = this.MJM9pLloGU;
            rClickExport.pd = pd;
            rClickExport.SelectedFolder = TofkO3bajb;
            rClickExport.DestinationStoreName = l8qkP7CQUS;
            // This dialog is centred on the screen, while the other dialogs are centred on this
            // window.
            rClickExport.StartPosition = FormStartPosition.CenterScreen;
            if (LRd9Rmdnyh == null)
            {
                LRd9Rmdnyh = new FormClosedEventHandler(mitk0SKsTS);
            }
            rClickExport.FormClosed += LRd9Rmdnyh;
            rClickExport.ShowDialog();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void toolStripMenuItem14_Click(object sender, System.EventArgs e)
        {
            // With no nodes in the tree there is nothing to migrate, so the Gmail dialog is not
            // shown.
            if (bQm98864wn.Nodes.Count == 0)
            {
                return;
            }

            GMailMigration importGmail = new GMailMigration();
            importGmail.Owner = this;
            importGmail.tempPath = FBukqkHS3k;
            importGmail.treeView = this.bQm98864wn;
            importGmail.SoftwareAs = Y73k7Hdfb0;
            importGmail.SourceOLMPath = p7ikr9BY7X;
            importGmail.FolderList = jmtk3DrVLe;
            importGmail.sourceFileListData = rNjkgHykJ4;
            importGmail.currentFolderInfo = K0ZkBqnM2a;
            importGmail.pd = pd;
            importGmail.Plan = lc.Plan;
            importGmail.olmfolderInfo = olmfolderInfo;
            importGmail.olmfileInfo = olmfileInfo;
            importGmail.zipfile = nNFkSX2R5H;
            importGmail.DestinationStoreName = l8qkP7CQUS;
            importGmail.StartPosition = FormStartPosition.CenterParent;

            if (WHS9VA2ALV == null)
            {
                WHS9VA2ALV = new FormClosedEventHandler(MpYkMnaEgm);
            }
            importGmail.FormClosed += WHS9VA2ALV;
            importGmail.ShowDialog();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void lblCredit_Click(object sender, System.EventArgs e)
        {
            this.gYAkYlQsa2 = true;
        }

        #endregion

        #endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Owned members are disposed only on the explicit Dispose path, not during
            // finalization. The base class is disposed on both paths.
            if (disposing && (ViQkxmG521 != null))
            {
                ViQkxmG521.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
