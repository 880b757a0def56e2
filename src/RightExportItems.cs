using System.Windows.Forms;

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
    }
}
