using SevenZip;
using System.Windows.Forms;

namespace BRAROVO
{
    /// <summary>
    /// 폴더정보
    /// </summary>
    public class OLMFolderInfo
    {
        /// <summary>
        /// 폴더 전체경로
        /// </summary>
        public string FolderPath { set; get; } = null;
        /// <summary>
        /// ArchiveFileInfo
        /// </summary>
        public ArchiveFileInfo entry { set; get; } = null;
        /// <summary>
        /// 트리 전체경로
        /// </summary>
        public string FolderTreePath { set; get; }
        /// <summary>
        /// FolderTreePath has no initializer, but as a string it is still null until set.
        /// </summary>
        public TreeNode TreeNode { set; get; } = null;
    }
}
