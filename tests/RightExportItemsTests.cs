/*
 * Tests the export dialog that saves chosen list rows as .eml files. It is reached once through
 * the main window's context menu and once built directly on a list filled from an archive. Rows
 * are selected first, the dialog reads them through its list, and btnStart_Click writes the files.
 * Its closing message box is answered by a Modal timer set up before each start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using SevenZip;
using Xunit;

namespace BRAROVO.Tests
{
    public class RightExportItemsTests
    {
        [Fact]
        public void ContextMenuDialogExportsTheTwoSelectedRowsAsEmlNamedBySubjectAndPosition()
        {
            string olm = Olm.Create(
                Olm.Messages + "Inbox/message_00000.xml", Olm.Mail("First", "one", null),
                Olm.Messages + "Inbox/message_00001.xml", Olm.Mail("Skipped", "two", null),
                Olm.Messages + "Inbox/message_00002.xml", Olm.Mail("Plan a/b", "three", null));
            string destination = Olm.NewFolder();
            using (Form1 window = new Form1())
            {
                // Shown so the list view creates its items and rows can be selected.
                window.Show();
                Private.Call(window, "OpenOlmFile", olm);
                TreeNode inbox = Private.Get<TreeView>(window, "treeView1").Nodes[0].Nodes["Inbox"];
                // The tree's selection handler is called directly to fill the list with the three
                // Inbox rows.
                Private.Call(window, "treeView1_AfterSelect", window, new TreeViewEventArgs(inbox));
                Paravit.FastObjectListView list = Private.Get<Paravit.FastObjectListView>(window, "messageListView");
                // Rows 0 and 2 are chosen and the middle one is skipped.
                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
                Modal.WhenOpen(form => form is RightExportItems, form =>
                {
                    Private.Get<TextBox>(form, "txtSavePath").Text = destination;
                    Modal.Answer(DialogResult.OK);
                    Private.Call(form, "btnStart_Click", form, EventArgs.Empty);
                    form.Close();
                });
                Private.Call(window, "rightClickMenu_Opened", window, EventArgs.Empty);
            }

            string[] files = Directory.GetFiles(destination).Select(Path.GetFileName).OrderBy(name => name).ToArray();
            // A name is the subject with / replaced by _, then _ and a number counting exported
            // rows from 1. So the third row, exported second, ends in _2.
            Assert.Equal(new[] { "First_1.eml", "Plan a_b_2.eml" }, files);
            Assert.Equal("First", MimeMessage.Load(Path.Combine(destination, files[0])).Subject);
            Assert.Equal("Plan a/b", MimeMessage.Load(Path.Combine(destination, files[1])).Subject);
        }

        [Fact]
        public void NoDestinationSaysSoAndWritesNothingAndTheTrialExportsAtMost30()
        {
            string olm = Olm.Create(Enumerable.Range(0, 31).SelectMany(i => new[] { Olm.Messages + "Inbox/message_" + i.ToString("00000") + ".xml", Olm.Mail("Mail " + i, "body", null) }).ToArray());
            Paravit.FastObjectListView list = new Paravit.FastObjectListView();
            using (SevenZipExtractor archive = new SevenZipExtractor(olm))
            {
                OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
                reader.ExtractZipFile(archive);
                // Headers are built straight from the archive entries, numbered from 1. Every
                // entry here is a message, so each row can export.
                list.SetObjects(archive.ArchiveFileData.Select(entry => reader.GetMessageHeader(entry, entry.Index + 1)).ToList());
            }
            // Creating the control creates its items, which must exist before they can be
            // selected.
            list.CreateControl();
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = true;
            }
            using (RightExportItems dialog = new RightExportItems { OLMFilePath = olm, objectListView1 = list, SoftwareAs = "Trial Version", pd = new Product() })
            {
                // With no path set, the .eml files in the current directory are listed before and
                // after, to show nothing was written there either.
                string before = string.Join("|", Directory.GetFiles(Environment.CurrentDirectory, "*.eml"));
                string said = null;
                Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", form => { said = form.Text + ":" + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)); form.Close(); });
                Private.Call(dialog, "btnStart_Click", dialog, EventArgs.Empty);
                Assert.NotNull(said);
                Assert.Equal(before, string.Join("|", Directory.GetFiles(Environment.CurrentDirectory, "*.eml")));

                string trial = Olm.NewFolder();
                string full = Olm.NewFolder();
                foreach (string folder in new[] { trial, full })
                {
                    Private.Get<TextBox>(dialog, "txtSavePath").Text = folder;
                    Modal.Answer(DialogResult.OK);
                    Private.Call(dialog, "btnStart_Click", dialog, EventArgs.Empty);
                    // Changing the edition after the first pass makes the second folder the
                    // unlimited run: 31 rows give 30 files under Trial Version and 31 under No.
                    dialog.SoftwareAs = "No";
                }
                Assert.Equal(30, Directory.GetFiles(trial, "*.eml").Length);
                Assert.Equal(31, Directory.GetFiles(full, "*.eml").Length);
            }
        }
    }
}
