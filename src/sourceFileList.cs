using System.Collections.Generic;
using SevenZip;

namespace BRAROVO
{
    /// <summary>
    /// One opened .olm file: its path, its folders and items, and its open archive.
    /// </summary>
    public class sourceFileList
    {
        public string FilePath { get; set; } = null;
        public List<clsFolderList> FolderList { get; set; } = null;
        public List<OLMFolderInfo> olmfolderInfo { get; set; } = null;
        public List<OLMFileInfo> olmfileInfo { get; set; } = null;
        public SevenZipExtractor zipfile { get; set; } = null;
    }
}
