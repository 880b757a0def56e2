using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using SevenZip;

namespace BRAROVO
{
    /// <summary>
    /// Exports the items picked in the main window's list.
    /// </summary>
    public partial class RightExportItems : Form
    {
        public string tempPath { get; set; }
        public clsFolderList folderClass { get; set; }
        public string SoftwareAs { get; set; }
        public string OLMFilePath { get; set; }
        public Paravit.FastObjectListView objectListView1 { get; set; }
        public Product pd { get; set; }
        public string SelectedFolder { get; set; }
        public string DestinationStoreName { get; set; }

        public RightExportItems()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtSavePath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Reads each selected row from the source file's archive and saves it as
        /// "subject_position.eml" in the chosen folder.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtSavePath.Text == "")
            {
                MessageBox.Show("Please select the destination folder", pd.pd_title);
                return;
            }
            List<clsMessageHeader> items = new List<clsMessageHeader>();
            foreach (clsMessageHeader header in objectListView1.SelectedObjects)
            {
                // Trial limit, as in the export dialog: at most 30 items unless SoftwareAs is "No".
                if (SoftwareAs != "No" && items.Count == 30)
                {
                    break;
                }
                items.Add(header);
            }
            progressBar1.Maximum = items.Count;
            using (SevenZipExtractor archive = new SevenZipExtractor(OLMFilePath))
            {
                OlmLibrary.OlmExtractor reader = new OlmLibrary.OlmExtractor();
                reader.ExtractZipFile(archive);
                for (int i = 0; i < items.Count; i++)
                {
                    MapiMessage message = reader.GetOlmMapiMessage(items[i].entry, items[i].entry.FileName);
                    string name = message.Subject + "_" + (i + 1);
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        name = name.Replace(c, '_');
                    }
                    message.Save(Path.Combine(txtSavePath.Text, name + ".eml"), SaveOptions.DefaultEml);
                    progressBar1.Value = i + 1;
                    lblProgress.Text = "Exported " + (i + 1) + " of " + items.Count + " : " + message.Subject;
                    lblProgress.Refresh();
                }
            }
            MessageBox.Show(items.Count + " item(s) exported to " + txtSavePath.Text, pd.pd_title);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
