/*
 * Tests the export dialog SaveData by calling its private members by name. The first fact opens
 * the dialog from the main window over a sample archive and records its option list, format and
 * split box as the selection moves. The other facts create SaveData directly to check how many
 * archive entries are kept in the trial, how output file names are chosen when a name is taken,
 * how LoadData recovers from an error, and how folder checks cascade. Each Modal.WhenOpen handler
 * is registered before the call that shows the form it handles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Paravit;
using SevenZip;
using Xunit;

namespace BRAROVO.Tests
{
    public class ExportDialogTests
    {
        /// <summary>
        /// Flattens the tree depth first, each node before its descendants, so counts and Checked
        /// assertions cover nested folders as well as the roots.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(All(node.Nodes)));
        }

        [Fact]
        public void ExportListsTheOptionsWithPstChosenChecksEveryFolderAndAnOptionSetsTheFormat()
        {
            using (Form1 window = new Form1())
            {
                // Loads the sample archive into the main window so that the export command has
                // source folders to offer.
                Private.Call(window, "OpenOlmFile", Olm.Sample());
                string[] options = null;
                // Three slots record the format and split state at three moments: when the dialog
                // opens, after selecting row 3, and after returning to row 0.
                string[] formats = new string[3];
                bool[] split = new bool[3];
                TreeView folders = null;
                bool checkedOnlyChosen = false;
                // The handler only copies values into locals and closes the form, so the
                // assertions run after btnExport_Click has returned.
                Modal.WhenOpen(form => form is SaveData, form =>
                {
                    FastObjectListView list = Private.Get<FastObjectListView>(form, "lstItems");
                    GroupBox grpSplit = Private.Get<GroupBox>(form, "grpSplit");
                    options = list.Objects.Cast<ExportDataOption>().Select(option => option.ExportOption).ToArray();
                    folders = Private.Get<TreeView>(form, "treeFolders");
                    formats[0] = Private.Get<string>(form, "saveFormat");
                    split[0] = grpSplit.Enabled;
                    // Row 3 is "Lotus Notes" in the asserted option list, so saveFormat becomes
                    // "lotus notes" and the split group is expected to turn off.
                    list.SelectedIndex = 3;
                    formats[1] = Private.Get<string>(form, "saveFormat");
                    split[1] = grpSplit.Enabled;
                    // There are 11 options, and the expected check pattern is true only at index
                    // 3, so selecting a row must check it and uncheck every other row.
                    checkedOnlyChosen = list.Items.Cast<ListViewItem>().Select(item => item.Checked).SequenceEqual(Enumerable.Range(0, 11).Select(i => i == 3));
                    // Going back to "Pst" must restore the format "pst" and re-enable splitting;
                    // this proves the state follows the selection and does not stick.
                    list.SelectedIndex = 0;
                    formats[2] = Private.Get<string>(form, "saveFormat");
                    split[2] = grpSplit.Enabled;
                    form.Close();
                });
                Private.Call(window, "btnExport_Click", window, EventArgs.Empty);

                Assert.Equal(new[] { "Pst", "Live Exchange Server", "Office 365 for Business", "Lotus Notes", "Thunderbird (Windows)", "Office 365", "CSV converter", "Text(.txt)", "Webex", "Gsuite", "Zimbra" }, options);
                Assert.Equal(new[] { "pst", "lotus notes", "pst" }, formats);
                Assert.Equal(new[] { true, false, true }, split);
                Assert.True(checkedOnlyChosen);
                // The sample's folder tree has 6 nodes in all levels, and every one must start out
                // checked.
                Assert.Equal(6, All(folders.Nodes).Count());
                Assert.All(All(folders.Nodes), node => Assert.True(node.Checked));
            }
        }

        [Fact]
        public void LoadZipFileToListKeepsThirtyEntriesOfTheFolderInTheTrialAndAllWhenSoftwareAsIsNo()
        {
            // Builds 32 entries: index 0 is in "F/Sub" and indices 1 to 31 are in "F". Asking for
            // "F" must therefore leave out the subfolder entry, keep indices 1 to 30 in the trial,
            // and keep 1 to 31 when SoftwareAs is "No".
            List<OLMFileInfo> files = Enumerable.Range(0, 32).Select(i => new OLMFileInfo { FolderPath = i == 0 ? "F/Sub" : "F", entry = new ArchiveFileInfo { Index = i } }).ToList();
            using (SaveData dialog = new SaveData { SoftwareAs = "Trial Version" })
            {
                // Puts the entries straight into the private source so LoadZipFIleToList reads
                // them without opening any archive.
                Private.Set(dialog, "currentSourceFile", new sourceFileList { olmfileInfo = files });

                List<ArchiveFileInfo> trial = (List<ArchiveFileInfo>)Private.Call(dialog, "LoadZipFIleToList", "F");
                dialog.SoftwareAs = "No";
                List<ArchiveFileInfo> full = (List<ArchiveFileInfo>)Private.Call(dialog, "LoadZipFIleToList", "F");

                Assert.Equal(Enumerable.Range(1, 30), trial.Select(entry => entry.Index));
                Assert.Equal(Enumerable.Range(1, 31), full.Select(entry => entry.Index));
            }
        }

        [Fact]
        public void GetPstPathNumbersSplitFilesAndThePstAndNsfPathsAddTheTimeWhenTheNameIsTaken()
        {
            // A fresh folder keeps files from earlier runs from making the names below look taken.
            string destination = Olm.NewFolder();
            using (SaveData dialog = new SaveData { DestinationStoreName = "Store" })
            {
                Private.Set(dialog, "destinationPath", destination);
                // The expected paths are built from the same string table entries the dialog uses,
                // so the test does not depend on what those entries contain.
                string stem = destination + StringTable.Get(4968) + "Store";
                // With splitting on, each call gives the next part number: the first call gives 0
                // and the second gives 1. The counter therefore lives in the dialog across calls.
                Private.Get<CheckBox>(dialog, "chkSplitFile").Checked = true;

                string first = (string)Private.Call(dialog, "getPSTPath", destination);
                string second = (string)Private.Call(dialog, "getPSTPath", destination);
                Private.Get<CheckBox>(dialog, "chkSplitFile").Checked = false;
                // Creating the file at the plain unsplit name forces the next call to choose
                // another name. The assertions check only the stem, the extension and that the
                // name differs, so the inserted part is left unchecked.
                File.WriteAllText(stem + StringTable.Get(26526), "");
                string clash = (string)Private.Call(dialog, "getPSTPath", destination);

                Assert.Equal(stem + StringTable.Get(24616) + "0" + StringTable.Get(24622) + StringTable.Get(26526), first);
                Assert.Equal(stem + StringTable.Get(24616) + "1" + StringTable.Get(24622) + StringTable.Get(26526), second);
                Assert.StartsWith(stem, clash);
                Assert.EndsWith(StringTable.Get(26526), clash);
                Assert.NotEqual(stem + StringTable.Get(26526), clash);
                // getPSTPath also stores the path it returns in path_pst, which is what later
                // export steps would read.
                Assert.Equal(clash, Private.Get<string>(dialog, "path_pst"));

                // An existing Store.NSF must push GetTargetNSFPath to another name. Writing to the
                // returned path then shows that it can be created.
                File.WriteAllText(destination + "\\Store.NSF", "");
                string nsf = (string)Private.Call(dialog, "GetTargetNSFPath", destination, false);
                File.WriteAllText(nsf, "");
                Assert.NotEqual(destination + "\\Store.NSF", nsf);
            }
        }

        [Fact]
        public void AnExportStoppedByAnErrorShowsItAndEnablesTheButtonsAgain()
        {
            // A source the test never creates on disk, with no folders, so LoadData is expected to
            // end in an error box.
            sourceFileList source = new sourceFileList { FilePath = "Sample.olm", FolderList = new List<clsFolderList>() };
            using (SaveData dialog = new SaveData { sourceFileListData = new List<sourceFileList> { source }, pd = new Product() })
            {
                // Show raises Load, so the dialog's controls are set up before LoadData runs.
                dialog.Show();
                string shown = null;
                // Captures the text of the error box and answers it, so the box does not block
                // LoadData.
                Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", box => { shown = Private.Get<string>(box, "msgbox_text"); box.DialogResult = DialogResult.OK; });

                // LoadData runs on the test thread, so the box has been shown and the buttons
                // restored by the time it returns.
                dialog.LoadData(dialog, null);

                Assert.NotNull(shown);
                // After the failure the convert button must be usable again.
                Assert.True(Private.Get<Button>(dialog, "btnConvert").Enabled);
            }
        }

        [Fact]
        public void UncheckingAFolderUnchecksItsSubfoldersAndContainsNodeByFullNameFindsOnlyCheckedFolders()
        {
            string file = Path.Combine(Olm.NewFolder(), "Sample.olm");
            sourceFileList source = new sourceFileList
            {
                FilePath = file,
                FolderList = new[] { "Inbox", "Inbox\\Work", "Contacts" }.Select(folder => new clsFolderList { FullPath = file + "\\" + folder, type = "IPF.Note" }).ToList(),
            };
            using (SaveData dialog = new SaveData { sourceFileListData = new List<sourceFileList> { source } })
            {
                dialog.Show();
                TreeView folders = Private.Get<TreeView>(dialog, "treeFolders");
                // Nodes[0] is the file's root node and its first child is Inbox.
                TreeNode inbox = folders.Nodes[0].Nodes[0];

                // Unchecking Inbox must also uncheck Work. The lookup by full path then finds Work
                // no longer checked, while Contacts is untouched and still found.
                inbox.Checked = false;

                Assert.False(inbox.Nodes[0].Checked);
                Assert.False((bool)Private.Call(dialog, "ContainsNodeByFullName", file + "\\Inbox\\Work"));
                Assert.True((bool)Private.Call(dialog, "ContainsNodeByFullName", file + "\\Contacts"));
            }
        }
    }
}
