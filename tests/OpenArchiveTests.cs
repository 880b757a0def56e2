/*
 * Opens .olm archives in one shown main window shared by all tests in the class. It checks the
 * folder tree, the message list, the preview, and how items are read. Because the window keeps
 * every archive opened before, the tests look nodes up by key or compare counts rather than expect
 * an empty tree. Items are also read apart from the window, with OlmExtractor over a
 * SevenZipExtractor, and checked by saving to EML or by message class.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using MimeKit;
using SevenZip;
using Xunit;

namespace BRAROVO.Tests
{
    /// <summary>
    /// xUnit creates one instance for the test class, so its window is shown once and disposed
    /// after the last test.
    /// </summary>
    public sealed class WindowFixture : IDisposable
    {
        public Form1 Window { get; } = new Form1();

        public WindowFixture()
        {
            Window.Show();
        }

        public void Dispose()
        {
            Window.Dispose();
        }
    }

    public class OpenArchiveTests : IClassFixture<WindowFixture>
    {
        private readonly Form1 window;

        public OpenArchiveTests(WindowFixture fixture)
        {
            window = fixture.Window;
        }

        [Fact]
        public void OpeningAnArchiveShowsItsFoldersItemsAndAPreviewThatSavesAsEml()
        {
            string file = Olm.Sample();
            Private.Call(window, "OpenOlmFile", file);
            TreeView tree = Private.Get<TreeView>(window, "treeView1");
            // The root is keyed by the archive path and folder nodes by their names, so both are
            // found by indexer.
            TreeNode root = tree.Nodes[file];
            TreeNode inbox = root.Nodes["Inbox"];
            Assert.True(inbox.Checked);
            // FullPath joins node texts with the tree's backslash separator.
            Assert.Equal(file + "\\Inbox\\Work", inbox.Nodes["Work"].FullPath);

            // Selecting Inbox lists only its own message, not the one in Inbox/Work, so Single
            // holds.
            tree.SelectedNode = inbox;
            Paravit.FastObjectListView list = Private.Get<Paravit.FastObjectListView>(window, "messageListView");
            clsMessageHeader row = list.Objects.Cast<clsMessageHeader>().Single();
            Assert.Equal("Quarterly report", row.szSubject);
            Assert.Equal("Bob", row.szFrom);
            Assert.True(row.Att);

            // Selecting the row fills the preview: label9 with the subject and listView1 with one
            // item per attachment.
            list.SelectedIndex = 0;
            Assert.Equal("Quarterly report", Private.Get<Label>(window, "label9").Text);
            Assert.Equal("report.txt", Private.Get<ListView>(window, "listView1").Items.Cast<ListViewItem>().Single().Text);

            // A separate reader works on the window's open archive through its private extractor
            // field, and must extract before reading messages from entries.
            OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
            reader.ExtractZipFile(Private.Get<SevenZipExtractor>(window, "extractor"));
            string eml = Path.Combine(Olm.NewFolder(), "item.eml");
            reader.GetOlmMapiMessage(row.entry, row.entry.FileName).Save(eml, SaveOptions.DefaultEml);
            MimeMessage saved = MimeMessage.Load(eml);
            Assert.Equal("Quarterly report", saved.Subject);
            Assert.Contains("See the attached report.", saved.TextBody);
            MimePart attachment = (MimePart)saved.Attachments.Single();
            Assert.Equal("report.txt", attachment.FileName);
            using (StreamReader content = new StreamReader(attachment.Content.Open()))
            {
                Assert.Equal("report body", content.ReadToEnd());
            }
        }

        [Fact]
        public void AFileThatIsNotAnArchiveIsRefusedAndLeavesTheWindowAsItWas()
        {
            string file = Path.Combine(Olm.NewFolder(), "notes.olm");
            File.WriteAllText(file, "plain text");
            int roots = Private.Get<TreeView>(window, "treeView1").Nodes.Count;
            string shown = null;
            // Registered before the open call, which shows the box modally; the box's caption is
            // kept to prove an error was shown.
            Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", form => { shown = form.Text; form.DialogResult = DialogResult.OK; });
            Private.Call(window, "OpenOlmFile", file);
            Assert.NotNull(shown);
            Assert.Equal(roots, Private.Get<TreeView>(window, "treeView1").Nodes.Count);
        }

        /// <summary>
        /// Each row names an entry of the archive below, the message class it must read as, and the
        /// item type it converts to. The last entry's XML is cut short, yet it still reads as a
        /// plain mail message.
        /// </summary>
        [Theory]
        [InlineData("Local/com.microsoft.__Contacts/Contacts/contact_00000.xml", "IPM.Contact", typeof(MapiContact))]
        [InlineData("Local/com.microsoft.__Calendars/Calendar/event_00000.xml", "IPM.Appointment", typeof(MapiCalendar))]
        [InlineData("Local/com.microsoft.__Tasks/Tasks/task_00000.xml", "IPM.Task", typeof(MapiTask))]
        [InlineData("Local/com.microsoft.__Notes/Notes/note_00000.xml", "IPM.StickyNote", typeof(MapiNote))]
        [InlineData("Local/com.microsoft.__Messages/Inbox/broken.xml", "IPM.Note", typeof(MapiMessage))]
        public void EachItemKindReadsAsItsClass(string entry, string messageClass, Type itemType)
        {
            string file = Olm.Create(
                "Local/com.microsoft.__Contacts/Contacts/contact_00000.xml", Olm.Contact("Ada", "Lovelace", "ada@example.com"),
                "Local/com.microsoft.__Calendars/Calendar/event_00000.xml", Olm.Event("Planning", "2024-03-01T10:00:00", "2024-03-01T11:00:00", "Room 1"),
                "Local/com.microsoft.__Tasks/Tasks/task_00000.xml", Olm.Task("Write tests", "2024-03-05T00:00:00"),
                "Local/com.microsoft.__Notes/Notes/note_00000.xml", "<notes><note><OPFNoteCopyTitle>Idea</OPFNoteCopyTitle></note></notes>",
                "Local/com.microsoft.__Messages/Inbox/broken.xml", "<emails><email>");
            using (SevenZipExtractor archive = new SevenZipExtractor(file))
            {
                OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
                reader.ExtractZipFile(archive);
                // The entry is found by its full path inside the archive, and that path is passed
                // along as its name.
                MapiMessage message = reader.GetOlmMapiMessage(archive.ArchiveFileData.Single(e => e.FileName == entry), entry);
                Assert.Equal(messageClass, message.MessageClass);
                Assert.IsType(itemType, message.ToMapiMessageItem());
            }
        }
    }
}
