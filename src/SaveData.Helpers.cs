/*
 * Utility routines for the save form: they turn marked-up text into plain text, decode Base64,
 * find tree nodes by path, pick the output folder and file paths, stop the export thread on cancel
 * or close, and map folder names to numeric type codes. Text and path work runs through chains of
 * replacements whose patterns come from StringTable at run time. BrowseButton_Click sets
 * destinationPath, and getPSTPath reads it along with pstFileIndex and writes path_pst.
 * CancelButton_Click and SaveData_FormClosing share exportThread, exportWorker and cancelFlag with
 * the export code.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BRAROVO
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Each step works on the output of the step before, so reordering steps changes what later
        /// patterns can match. A null source throws NullReferenceException at the first Replace,
        /// because Replace is called on it as an instance.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            string text = source.Replace(StringTable.Get(25248), StringTable.Get(4870));
            text = text.Replace(StringTable.Get(25254), StringTable.Get(4870));
            text = text.Replace(StringTable.Get(25260), string.Empty);
            text = Regex.Replace(text, StringTable.Get(25266), StringTable.Get(4870));
            text = Regex.Replace(text, StringTable.Get(25278), StringTable.Get(25316), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25332), StringTable.Get(25382), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25400), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25442), StringTable.Get(25484), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25504), StringTable.Get(25558), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25580), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25630), StringTable.Get(25670), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25688), StringTable.Get(25740), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25760), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25806), StringTable.Get(25260), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25840), StringTable.Get(25868), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25876), StringTable.Get(25868), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25904), StringTable.Get(25940), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25952), StringTable.Get(25940), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(25986), StringTable.Get(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26026), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26044), StringTable.Get(4870), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26060), StringTable.Get(26076), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26086), StringTable.Get(11980), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26106), StringTable.Get(11986), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26126), StringTable.Get(26144), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26156), StringTable.Get(12024), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(11980), StringTable.Get(11980), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(11986), StringTable.Get(11986), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26174), StringTable.Get(26190), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26200), StringTable.Get(26214), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26224), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26248), StringTable.Get(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26272), StringTable.Get(26296), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26304), StringTable.Get(26328), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26336), StringTable.Get(26360), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26368), StringTable.Get(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, StringTable.Get(26392), StringTable.Get(26360), RegexOptions.IgnoreCase);
            // The loop bound re-reads text.Length on each pass, so shrinking text cuts the pass
            // count, and empty text skips the loop. After k passes, firstRun is Get(26410)
            // followed by k copies of Get(25248). For example, with 10 characters left there are
            // at most 10 passes.
            string firstRun = StringTable.Get(26410);
            string secondRun = StringTable.Get(26420);
            for (int i = 0; i < text.Length; i++)
            {
                // firstRun and secondRun grow by one fixed piece per pass, so each pass replaces a
                // longer run than the one before.
                text = text.Replace(firstRun, StringTable.Get(26018));
                text = text.Replace(secondRun, StringTable.Get(26434));
                firstRun += StringTable.Get(25248);
                secondRun += StringTable.Get(25260);
            }
            return text;
        }
        /// <summary>
        /// One regex pass replaces every match of the table pattern with Get(4870).
        /// RegexOptions.Compiled trades a slower first use for faster later matches. A null str
        /// makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, StringTable.Get(26446), StringTable.Get(4870), RegexOptions.Compiled);
        }
        /// <summary>
        /// Convert.FromBase64String throws FormatException on malformed input, and the bytes are
        /// then read as UTF-8.
        /// </summary>
        private string DecodeBase64(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }
        /// <summary>
        /// A null argument returns a fixed table string. Any other value must be an object array
        /// with at least one non-null element, or the cast, the index or ToString throws.
        /// </summary>
        private static string GetFirstValue(object values)
        {
            if (values == null)
            {
                return StringTable.Get(26480);
            }
            return ((object[])values)[0].ToString();
        }
        /// <summary>
        /// The search is depth-first: a node's children are searched before its next sibling, so
        /// the first match in that order is returned, and null comes back if nothing matches.
        /// FullPath is built with the owning TreeView's PathSeparator, so path must use the same
        /// separator.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode treeNode = null;
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == path)
                {
                    return node;
                }
                if (node.Nodes.Count > 0)
                {
                    treeNode = GetNodeFromPath(node.Nodes, path);
                }
                if (treeNode != null)
                {
                    return treeNode;
                }
            }
            return null;
        }
        /// <summary>
        /// If the dialog is dismissed, destinationPath and txtSavePath keep their earlier values.
        /// DateTime.Now.ToString follows the current culture, so which characters the replacements
        /// below remove or swap depends on the machine's date and time format.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // destinationPath holds the output root. getPSTPath builds every PST path from it, so
                // this handler must run before any path is requested.
                destinationPath = folderBrowserDialog.SelectedPath;
                string timeStamp = DateTime.Now.ToString();
                timeStamp = timeStamp.Replace(StringTable.Get(11556), "");
                timeStamp = timeStamp.Replace(StringTable.Get(26492), "");
                timeStamp = timeStamp.Replace(StringTable.Get(4968), "");
                timeStamp = timeStamp.Replace(StringTable.Get(12024), StringTable.Get(11562));
                timeStamp = timeStamp.Replace(StringTable.Get(26498), StringTable.Get(11562));
                destinationPath = destinationPath + StringTable.Get(26504) + timeStamp + StringTable.Get(4968);
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(destinationPath);
                txtSavePath.Text = destinationPath;
            }
        }
        public string getPSTPath(string SelectedFolder)
        {
            if (chkSplitFile.Checked)
            {
                // In this mode the counter pstFileIndex is inserted into the name so each call gives
                // a distinct file name. The first name uses the counter's current value, which is
                // then incremented.
                pstFileName = DestinationStoreName;
                // Split mode strips two table substrings from the store name and then appends the
                // index. For example, with pstFileIndex at 3 this call's name contains "3" and the
                // next call's contains "4".
                pstFileName = pstFileName.Replace(StringTable.Get(30974), "");
                pstFileName = pstFileName.Replace(StringTable.Get(30986), "");
                pstFileName = pstFileName + StringTable.Get(24616) + pstFileIndex.ToString() + StringTable.Get(24622);
                pstFileIndex++;
            }
            else
            {
                pstFileName = DestinationStoreName;
            }
            // The path is destinationPath, a separator piece, the file name and a fixed extension
            // piece.
            string pstPath = destinationPath + StringTable.Get(4968) + pstFileName + StringTable.Get(26526);
            // When the file already exists, a timestamp with some separator characters removed is
            // added before the extension, so a second run does not reuse the same name.
            if (File.Exists(pstPath))
            {
                string timeStamp = DateTime.Now.ToString();
                timeStamp = timeStamp.Replace(StringTable.Get(11556), "");
                timeStamp = timeStamp.Replace(StringTable.Get(4968), "");
                timeStamp = timeStamp.Replace(StringTable.Get(12024), "");
                timeStamp = timeStamp.Replace(StringTable.Get(25226), "");
                pstPath = destinationPath + StringTable.Get(4968) + pstFileName + timeStamp + StringTable.Get(26526);
            }
            // The chosen path is kept in path_pst as well as returned, so callers can read
            // either.
            path_pst = pstPath;
            return pstPath;
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Answering No returns without touching cancelFlag, the thread or the window.
            DialogResult dialogResult = MessageBox.Show(StringTable.Get(26538), pd.pd_title, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // cancelFlag is set before the thread is touched, so the flag is already 1 even if
                // the abort below throws.
                cancelFlag = 1;
                try
                {
                    // States are compared by their text, so this matches only when ThreadState is
                    // exactly Running. Combined flags such as a background or waiting thread
                    // produce different text and skip the abort.
                    if (exportThread.ThreadState.ToString() == ThreadState.Running.ToString() && exportThread != null)
                    {
                        // The empty catch absorbs a ThreadStateException if the thread changes
                        // state between the check and Abort. Close therefore still runs.
                        exportThread.Abort();
                        // The worker reference is cleared only on the path where Abort was called.
                        exportWorker = null;
                    }
                }
                catch
                {
                }
                // Close raises FormClosing, which repeats the abort check. By then the thread is
                // no longer Running, so the repeat does nothing.
                Close();
            }
        }
        /// <summary>
        /// e.Cancel is never set, so the close always goes ahead once this returns.
        /// </summary>
        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also runs when the window is closed without using the cancel button, so a
            // running conversion thread is ended on every close.
            try
            {
                if (exportThread.ThreadState.ToString() == ThreadState.Running.ToString() && exportThread != null)
                {
                    exportThread.Abort();
                    exportWorker = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Conditions are tested top to bottom and the first match wins. A name equal to
        /// ProductName gives 0, and the path-substring tests are reached only if every earlier name
        /// test failed. For example, a folder whose path contains both Get(228) and Get(308) gets
        /// 2, not 1. String == and Contains are ordinal and case-sensitive. Several branches and
        /// the final else give 10, so any unrecognised folder is 10.
        /// </summary>
        private int GetFolderType(string folderName, string folderPath)
        {
            // Every branch below assigns result, so this starting 0 is always overwritten.
            int result = 0;
            if (folderName == ProductName)
            {
                result = 0;
            }
            else if (folderName == StringTable.Get(5714) || folderName == StringTable.Get(5728))
            {
                result = 3;
            }
            else if (folderName == StringTable.Get(5758) || folderName == StringTable.Get(5770))
            {
                result = 10;
            }
            else if (folderName == StringTable.Get(6094))
            {
                result = 9;
            }
            else if (folderName == StringTable.Get(5794))
            {
                result = 7;
            }
            else if (folderName == StringTable.Get(5814))
            {
                result = 5;
            }
            else if (folderName == StringTable.Get(22482))
            {
                result = 10;
            }
            else if (folderName == StringTable.Get(5828))
            {
                result = 4;
            }
            else if (folderName == StringTable.Get(5858) || folderPath.Contains(StringTable.Get(228)) || folderPath.Contains(StringTable.Get(254)))
            {
                result = 2;
            }
            else if (folderName == StringTable.Get(5906) || folderPath.Contains(StringTable.Get(308)) || folderPath.Contains(StringTable.Get(342)))
            {
                result = 1;
            }
            else if (folderName == StringTable.Get(5926) || folderPath.Contains(StringTable.Get(5940)) || folderPath.Contains(StringTable.Get(5972)))
            {
                result = 8;
            }
            else if (folderName == StringTable.Get(6004) || folderPath.Contains(StringTable.Get(6022)) || folderPath.Contains(StringTable.Get(6048)))
            {
                result = 6;
            }
            else if (folderName == StringTable.Get(11568))
            {
                result = 10;
            }
            else if (folderName == StringTable.Get(22504) || folderName == StringTable.Get(22522) || folderName == StringTable.Get(22538) || folderPath.Contains(StringTable.Get(386)) || folderPath.Contains(StringTable.Get(406)))
            {
                result = 9;
            }
            else if (folderName == StringTable.Get(22550))
            {
                result = 10;
            }
            else if (folderName == StringTable.Get(22570))
            {
                result = 10;
            }
            else if (folderName == StringTable.Get(22594))
            {
                result = 10;
            }
            else
            {
                result = 10;
            }
            return result;
        }
    }
}
