namespace BRAROVO {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form1 : Form {
        /// <summary>
        /// An activated copy sets the status to "Validity" and titles the window with name and
        /// version; a trial sets "Trial Version" and adds a " Version: " label. Exceptions go to a
        /// message box instead of propagating.
        /// </summary>
        private void ShowProductTitle() {
            if (software_activation()) {
                try {
                    PdName = pd.pd_title;
                    Y73k7Hdfb0 = "Validity";
                    this.Text = PdName + " " + pd.pd_version;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            } else {
                try {
                    Y73k7Hdfb0 = "Trial Version";
                    PdName = pd.pd_title;
                    this.Text = PdName + " Version: " + pd.pd_version;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
        }

        private void Form1_Load() {
            bQm98864wn.ImageList = Xuy9E9orpO;
        }

        private static void Form1_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private void InitializeControls() {
            Imb9ghk5mw.Value = 0;
            bQm98864wn.ExpandAll();
            urD9Jfb97y.Visible = false;
            pGR9CWcUrc.Visible = false;
            bVe9NYQi1X.Active = false;
            OMV9xdsa89.Text = "File List : ";
        }

        /// <summary>
        /// Marquee is used while no count is known; ControlProgressReset must switch back to Blocks
        /// for Value to show.
        /// </summary>
        private void ControlProgressIndeterminate() {
            Imb9ghk5mw.Style = ProgressBarStyle.Marquee;
            urD9Jfb97y.Text = "Please, Wait";
            OMV9xdsa89.Text = "Please, Wait";
        }



        private void ControlProgressReset() {
            Imb9ghk5mw.Style = ProgressBarStyle.Blocks;
            urD9Jfb97y.Text = "";
            OMV9xdsa89.Text = "File List : ";
        }

        /// <summary>
        /// Every BeginUpdate needs a matching TreeViewEndUpdate, or the tree stops repainting.
        /// </summary>
        private void TreeViewBeginUpdate() {
            bQm98864wn.BeginUpdate();
        }

        private void TreeViewEndUpdate() {
            bQm98864wn.EndUpdate();
        }

        /// <summary>
        /// Despite the name, this disables the tree and clears the list while work runs;
        /// ControlsResctore reverses the enabled and visibility changes but does not refill the
        /// list.
        /// </summary>
        private void ControlsEnabled() {
            bQm98864wn.Enabled = false;
            MJM9pLloGU.ClearObjects();
            pGR9CWcUrc.Visible = true;
            bVe9NYQi1X.Active = true;
            qsN9Xo5APk.Visible = true;
        }

        private void ControlColumnRename() {
            zrl9Lo5KLj.Text = "Component";
            B2h912QBk6.Text = "Source File";
            IFU95jDt4E.Text = "Status";
        }

        private void ControlsResctore() {
            bQm98864wn.Enabled = true;
            pGR9CWcUrc.Visible = false;
            bVe9NYQi1X.Active = false;
            qsN9Xo5APk.Visible = false;
        }

        private static void UpgradeTolls_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private static void Form1_FormClosed_1(object sender, FormClosedEventArgs e) {

        }

        private static void Form1_FormClosed_2(object sender, FormClosedEventArgs e) {

        }

        private static void Form1_FormClosed_3(object sender, FormClosedEventArgs e) {

        }

        /// <summary>
        /// PdName is static, so it starts as an empty string rather than null until
        /// ShowProductTitle runs.
        /// </summary>
        static Form1() {
            PdName = "";
        }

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
    /// Every field is a string, dates included, so parsing is left to the caller.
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
