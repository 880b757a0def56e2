using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BRAROVO
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Each step works on the output of the one before it, so reordering the replacements
        /// changes the result. A null source throws NullReferenceException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertHtmlToText(string source)
        {
            // The first three plain replacements run before any regex, so every pattern below sees
            // their output, not the raw source.
            string text = source.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25248), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4870));
            text = text.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25254), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4870));
            text = text.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25260), string.Empty);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25266), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4870));
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25278), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25316), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25332), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25382), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25400), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25442), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25484), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25504), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25558), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25580), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25630), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25670), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25688), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25740), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25760), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25806), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25260), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25840), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25868), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25876), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25868), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25904), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25940), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25952), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25940), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25986), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26026), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26044), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4870), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26060), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26076), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26086), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11980), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26106), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11986), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26126), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26144), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26156), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(12024), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11980), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11980), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11986), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11986), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26174), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26190), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26200), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26214), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26224), string.Empty, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26248), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26272), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26296), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26304), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26328), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26336), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26360), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26368), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26018), RegexOptions.IgnoreCase);
            text = Regex.Replace(text, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26392), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26360), RegexOptions.IgnoreCase);
            string text2 = QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26410);
            string value = QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26420);
            // The bound reads text.Length again on each pass, so as the replacements shrink the
            // text the loop runs fewer times. Empty text skips the loop.
            for (int i = 0; i < text.Length; i++)
            {
                // text2 and value grow by one fixed piece per pass, so each pass replaces a longer
                // run than the one before.
                text = text.Replace(text2, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26018));
                text = text.Replace(value, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26434));
                text2 += QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25248);
                value += QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25260);
            }
            return text;
        }
        /// <summary>
        /// A null str throws ArgumentNullException. With RegexOptions.Compiled, the static Regex
        /// cache avoids recompiling the pattern on repeated calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26446), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4870), RegexOptions.Compiled);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string DecodeBase64(string encoded)
        {
            // Input that is not valid Base64 throws FormatException. The decoded bytes are read as
            // UTF-8, and invalid sequences become U+FFFD.
            byte[] bytes = Convert.FromBase64String(encoded);
            return Encoding.UTF8.GetString(bytes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetFirstValue(object values)
        {
            if (values == null)
            {
                return QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26480);
            }
            values.GetType();
            return ((object[])values)[0].ToString();
        }
        /// <summary>
        /// Depth-first search that returns the first node whose FullPath equals path exactly, using
        /// ordinal, case-sensitive comparison. FullPath uses the tree's PathSeparator, so path must
        /// use the same separator. Returns null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
                    // A child subtree's result is returned only when non-null, so a miss in one
                    // subtree moves on to the next sibling.
                    treeNode = GetNodeFromPath(node.Nodes, path);
                }
                if (treeNode != null)
                {
                    return treeNode;
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Y2vv3rLqZN holds the output root. getPSTPath builds every PST path from it, so
                // this handler must run before any path is requested.
                Y2vv3rLqZN = folderBrowserDialog.SelectedPath;
                // DateTime.Now.ToString() follows the current culture. The replacements below only
                // act on characters that actually occur in that culture's format.
                string str = DateTime.Now.ToString();
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11556), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26492), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4968), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(12024), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11562));
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26498), QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11562));
                Y2vv3rLqZN = Y2vv3rLqZN + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26504) + str + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4968);
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists.
                Directory.CreateDirectory(Y2vv3rLqZN);
                NClpxG4v62.Text = Y2vv3rLqZN;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getPSTPath(string SelectedFolder)
        {
            if (Xe5vDGsRon.Checked)
            {
                // In this mode the counter K4VvYVdvVe is inserted into the name so each call gives
                // a distinct file name. The first name uses the counter's current value, which is
                // then incremented.
                f2XvrUaBBh = DestinationStoreName;
                f2XvrUaBBh = f2XvrUaBBh.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(30974), "");
                f2XvrUaBBh = f2XvrUaBBh.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(30986), "");
                f2XvrUaBBh = f2XvrUaBBh + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(24616) + K4VvYVdvVe.ToString() + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(24622);
                K4VvYVdvVe++;
            }
            else
            {
                // In this mode every call starts from the same name. Only the existence check
                // below can tell calls apart.
                f2XvrUaBBh = DestinationStoreName;
            }
            string text = Y2vv3rLqZN + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4968) + f2XvrUaBBh + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26526);
            // On a name clash the current time is appended once. The new path is not checked
            // again.
            if (File.Exists(text))
            {
                string str = DateTime.Now.ToString();
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11556), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4968), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(12024), "");
                str = str.Replace(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(25226), "");
                text = Y2vv3rLqZN + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(4968) + f2XvrUaBBh + str + QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26526);
            }
            // The chosen path is kept in BysvFftCRJ as well as returned, so callers can read
            // either.
            BysvFftCRJ = text;
            return text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(26538), pd.pd_title, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // vGgvSYDrEI is set before the thread is touched, so the flag is already 1 even if
                // the suspend below throws.
                vGgvSYDrEI = 1;
                try
                {
                    // The string comparison matches only when the state is exactly Running with no
                    // other flags set.
                    if (c3avsR1ol2.ThreadState.ToString() == ThreadState.Running.ToString() && c3avsR1ol2 != null)
                    {
                        // The empty catch absorbs a ThreadStateException if the thread changes
                        // state between the check and Suspend. Close therefore still runs.
                        c3avsR1ol2.Suspend();
                        BCPvmx4eMr = null;
                    }
                }
                catch
                {
                }
                // Close raises FormClosing, which repeats the suspend check. By then the thread is
                // no longer Running, so the repeat does nothing.
                Close();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also runs when the window is closed without using the cancel button, so a
            // running conversion thread is suspended on every close.
            try
            {
                if (c3avsR1ol2.ThreadState.ToString() == ThreadState.Running.ToString() && c3avsR1ol2 != null)
                {
                    c3avsR1ol2.Suspend();
                    BCPvmx4eMr = null;
                }
            }
            catch
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetFolderType(string folderName, string folderPath)
        {
            int result = 0;
            // The folder named after the application's own ProductName maps to 0.
            if (folderName == ProductName)
            {
                result = 0;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5714) || folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5728))
            {
                result = 3;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5758) || folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5770))
            {
                result = 10;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(6094))
            {
                result = 9;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5794))
            {
                result = 7;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5814))
            {
                result = 5;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22482))
            {
                result = 10;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5828))
            {
                result = 4;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5858) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(228)) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(254)))
            {
                result = 2;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5906) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(308)) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(342)))
            {
                result = 1;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5926) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5940)) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(5972)))
            {
                result = 8;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(6004) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(6022)) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(6048)))
            {
                result = 6;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(11568))
            {
                result = 10;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22504) || folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22522) || folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22538) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(386)) || folderPath.Contains(QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(406)))
            {
                result = 9;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22550))
            {
                result = 10;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22570))
            {
                result = 10;
            }
            else if (folderName == QWJbYaNwECSLKqZsG6.Pncv9MMPr7sTeetCxZ.O3uGprB2bk(22594))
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
