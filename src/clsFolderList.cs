using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace BRAROVO
{
    /// <summary>
    /// 클래스(폴더)
    /// </summary>
    public class clsFolderList
    {
        /// <summary>
        /// 폴더
        /// </summary>
        public FolderInfo folderInfo { set; get; } = null;
        /// <summary>
        /// The folder, type, tree node and message list all start null; MessageHeaderList must be
        /// created before adding headers, or Add throws.
        /// </summary>
        public string type { set; get; } = null;
        /// <summary>
        /// 트리 노드
        /// </summary>
        public TreeNode TreeNode { set; get; } = null;
        /// <summary>
        /// 메일 리스트
        /// </summary>
        public List<clsMessageHeader> MessageHeaderList { set; get; } = null;
        /// <summary>
        /// 폴더전체경로
        /// </summary>
        public string FullPath { set; get; } = null;                
    }
}
