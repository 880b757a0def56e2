/*
 * Drives the main window through its private handlers. Exporting after opening two archives must
 * give the export dialog one tree root per archive. Answering No to the exit prompt must leave the
 * window open. Each modal window is handled by a Modal timer set up before the call that opens it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BRAROVO.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ExportOpensTheExportDialogWithOneRootPerSourceAndOneNodePerFolderPath()
        {
            using (Form1 window = new Form1())
            {
                Private.Call(window, "OpenOlmFile", Olm.Sample());
                // Each Sample call writes a new file in a new folder, so the second open adds a
                // second root rather than reopening the first.
                Private.Call(window, "OpenOlmFile", Olm.Sample());
                TreeView folders = null;
                Modal.WhenOpen(form => form is SaveData, form =>
                {
                    folders = Private.Get<TreeView>(form, "treeFolders");
                    form.Close();
                });
                Private.Call(window, "btnExport_Click", window, EventArgs.Empty);

                Assert.Equal(2, folders.Nodes.Count);
                foreach (TreeNode root in folders.Nodes)
                {
                    Assert.Equal(new[] { "Calendar", "Contacts", "Inbox", "Tasks" }, root.Nodes.Cast<TreeNode>().Select(node => node.Text).OrderBy(text => text));
                    Assert.Equal("Work", root.Nodes.Cast<TreeNode>().Single(node => node.Text == "Inbox").Nodes.Cast<TreeNode>().Single().Text);
                }
            }
        }

        [Fact]
        public void ExitAsksAndNoKeepsTheWindow()
        {
            using (Form1 window = new Form1())
            {
                window.Show();
                // The exit handler blocks in its confirmation box, so the No answer has to be
                // queued before it is called.
                Modal.Answer(DialogResult.No);
                Private.Call(window, "menuExit_Click", window, EventArgs.Empty);
                Assert.True(window.Visible);
                Assert.False(window.IsDisposed);
            }
        }
    }
}
