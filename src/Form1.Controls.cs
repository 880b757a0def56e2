/*
 * UI helpers for the main form. ShowProductTitle picks caption text from the result of
 * software_activation. ControlsDisable and ControlsRestore switch the tree and loading panel
 * between busy and idle, and ControlProgressIndeterminate and ControlProgressReset do the same for
 * the progress bar and labels. Each pair should be called before and after long work, and the tree
 * update calls likewise. Two plain string holders follow.
 */
namespace BRAROVO {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form1 : Form {
        /// <summary>
        /// Both branches take the title from pd.pd_title and differ only in editionMode and caption
        /// format: title "X" with version "2" gives "X 2" when activated and "X Version: 2"
        /// otherwise. Any exception while reading pd is shown in a message box and not rethrown,
        /// leaving the caption unchanged.
        /// </summary>
        private void ShowProductTitle() {
            if (software_activation()) {
                try {
                    PdName = pd.pd_title;
                    editionMode = "Validity";
                    this.Text = PdName + " " + pd.pd_version;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            } else {
                try {
                    editionMode = "Trial Version";
                    PdName = pd.pd_title;
                    this.Text = PdName + " Version: " + pd.pd_version;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
        }

        private void Form1_Load() {
            // Lets tree node image indexes resolve against imageList1.
            treeView1.ImageList = imageList1;
        }

        private static void SaveData_FormClosed(object sender, FormClosedEventArgs e) {

        }

        /// <summary>
        /// Puts the form in its idle state with an empty progress bar, hidden status label and
        /// loading panel, and a fully expanded tree.
        /// </summary>
        private void InitializeControls() {
            toolStripProgressBar1.Value = 0;
            treeView1.ExpandAll();
            toolStripStatusLabel1.Visible = false;
            panel6.Visible = false;
            loadingCircle1.Active = false;
            label1.Text = "File List : ";
        }

        private void ControlProgressIndeterminate() {
            // Marquee style animates without using Value; ControlProgressReset switches back to
            // Blocks and restores the "File List : " label.
            toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            toolStripStatusLabel1.Text = "Please, Wait";
            label1.Text = "Please, Wait";
        }



        private void ControlProgressReset() {
            toolStripProgressBar1.Style = ProgressBarStyle.Blocks;
            toolStripStatusLabel1.Text = "";
            label1.Text = "File List : ";
        }

        private void TreeViewBeginUpdate() {
            // Suspends repainting until TreeViewEndUpdate is called; without the matching call the
            // tree stays frozen.
            treeView1.BeginUpdate();
        }

        private void TreeViewEndUpdate() {
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Disables the tree and clears the list while work runs;
        /// ControlsRestore reverses the enabled and visibility changes but does not refill the
        /// list.
        /// </summary>
        private void ControlsDisable() {
            treeView1.Enabled = false;
            messageListView.ClearObjects();
            panel6.Visible = true;
            loadingCircle1.Active = true;
            label12.Visible = true;
        }

        private void ControlColumnRename() {
            olvColumn4.Text = "Component";
            olvColumn5.Text = "Source File";
            olvColumn6.Text = "Status";
        }

        private void ControlsRestore() {
            // Reverses each change ControlsDisable makes except the cleared list.
            treeView1.Enabled = true;
            panel6.Visible = false;
            loadingCircle1.Active = false;
            label12.Visible = false;
        }

        private static void UpgradeTolls_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private static void Office365_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private static void RightExportItems_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private static void GMailMigration_FormClosed(object sender, FormClosedEventArgs e) {

        }

        /// <summary>
        /// Runs once before the type is first used, so the static PdName is never null before
        /// ShowProductTitle assigns it.
        /// </summary>
        static Form1() {
            PdName = "";
        }

        /// <summary>
        /// Matches the shape of the Windows IsWow64Process function: a process handle in, a bool
        /// result through the out parameter.
        /// </summary>
        private delegate bool IsWow64ProcessDelegate([In] nint handle, out bool isWow64Process);
    }

    public class AttachmentList {
        public string fileName {
            get; set;
        }
        public string filepath {
            get; set;
        }
    }

    /// <summary>
    /// Every field, dates included, is a plain string, so nothing here parses or checks the values.
    /// </summary>
    public class Lisense {
        public string Product {
            get; set;
        }
        public string Plan {
            get; set;
        }
        public string email_id {
            get; set;
        }
        public string machine_id {
            get; set;
        }
        public string serial_no {
            get; set;
        }
        public string start_date {
            get; set;
        }
        public string expire_date {
            get; set;
        }
        public string signature {
            get; set;
        }
        public string STATUS {
            get; set;
        }
        public string OffLineKey {
            get; set;
        }
    }
}
