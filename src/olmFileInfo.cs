using SevenZip;

namespace BRAROVO
{
    /// <summary>
    /// 파일정보
    /// </summary>
    public class OLMFileInfo
    {
        /// <summary>
        /// 가상 eml 폴더의 파일 경로
        /// </summary>
        public string FolderPath { set; get; } = null;
        /// <summary>
        /// 가상 eml 폴더의 실제 파일와 경로
        /// </summary>
        public string FullFilePath { set; get; } = null;
        /// <summary>
        /// eml 파일이름
        /// </summary>
        public string FileName { set; get; } = null;
        /// <summary>
        /// ArchiveFileInfo
        /// </summary>
        public ArchiveFileInfo entry { set; get; } = null;
    }    
}
