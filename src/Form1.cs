/*
 * Holds the main window's state and the helpers it uses for product information, the message list,
 * encryption and tree checking. At startup a background worker marshals to the UI thread, which
 * checks a registry key under the current user, downloads product XML when none is stored, saves
 * it, and parses it into pd, whose title and version then set the window caption. Columns of the
 * message list get their icons from image getters that inspect each clsMessageHeader row. Separate
 * static helpers Base64-decode and gunzip strings and encrypt or decrypt them with AES. Their key
 * and IV come from a fixed password and CryptoSalt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

namespace BRAROVO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Salt for Rfc2898DeriveBytes in EncryptString and DecryptString; a string only decrypts
        /// if both sides use this salt and the same password entry.
        /// </summary>
        private static readonly byte[] CryptoSalt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        private string sourceFilePath;
        private string outputFolderPath;
        private string editionMode;
        private string defaultSetting;
        private string tempFolderPath;
        private string currentFolderName;
        /// <summary>
        /// Filled from the registry value that SaveActivationKey writes, when software_activation
        /// finds that value under registryKeyPath.
        /// </summary>
        private string activationKey;
        private Aspose.Email.Storage.Pst.PersonalStorage pst;
        private bool isConverting;
        private string lastOpenedPath;
        private string currentFilePath;
        private string currentMessagePath;
        private ImageList smallImageList;
        private ImageList largeImageList;
        private List<sourceFileList> sourceFiles;
        private IconListManager iconListManager;
        private string archivePath;
        private List<SevenZip.ArchiveFileInfo> archiveEntries;
        private List<clsFolderList> folderList;
        private clsFolderList currentFolder;
        private bool isMaximized;
        private Point previousLocation;
        private Point restoreLocation;
        private FormWindowState previousWindowState;
        /// <summary>
        /// Appended to the download URL prefix in DownloadProductInfo.
        /// </summary>
        private string productId;
        /// <summary>
        /// Subkey of HKEY_CURRENT_USER that holds the stored activation key and product XML.
        /// </summary>
        private string registryKeyPath;
        /// <summary>
        /// Static, so the title taken from pd during the activation check is shared by every Form1
        /// instance.
        /// </summary>
        public static string PdName;
        public Lisense lc;
        /// <summary>
        /// Filled field by field by LoadProductInfo; its title and version build the window
        /// caption.
        /// </summary>
        public Product pd;
        private bool isLoaded;
        private string selectedPath;
        private bool cancelRequested;
        private bool isArchive;
        private SevenZip.SevenZipExtractor extractor;
        public List<OLMFolderInfo> olmfolderInfo;
        public List<OLMFileInfo> olmfileInfo;
        private List<clsMessageHeader> messageHeaders;
        private ConversionEngine conversionEngine;
        private sourceFileList selectedSourceFile;
        private string destinationStoreName;
        private clsFolderList listFolder;
        private bool creditClicked;
        private static FormClosedEventHandler saveDataClosedHandler;
        private static FormClosedEventHandler office365ClosedHandler;
        private static FormClosedEventHandler rightExportClosedHandler;
        private static FormClosedEventHandler gmailClosedHandler;

        private IContainer components;
        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private OutlookStyleControls.OutlookBar outlookBar1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton5;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Paravit.FastObjectListView messageListView;
        private Paravit.OLVColumn olvColumn1;
        private Paravit.OLVColumn olvColumnAttachment;
        private Paravit.OLVColumn olvColumnType;
        private Paravit.OLVColumn olvColumn4;
        private Paravit.OLVColumn olvColumn5;
        private Paravit.OLVColumn olvColumn6;
        private WebBrowser webBrowser1;
        private Panel panel3;
        private ListView listView1;
        private Panel panel4;
        private Panel panel5;
        private ImageList imageList1;
        private TreeView treeView1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private PictureBox pictureBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator5;
        private Panel panel6;
        private Button button1;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private Label label12;
        private ImageList imageList2;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator6;

        /// <summary>
        /// With SetLastError set, a zero handle can be explained by calling
        /// Marshal.GetLastWin32Error right after the call.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "LoadLibrary", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string libraryName);

        [DllImport("kernel32", EntryPoint = "GetProcAddress", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, string procedureName);

        /// <summary>
        /// Fields are set before InitializeComponent so they are ready when designer-built controls
        /// are created. The splash screen stays up for about 5.1 seconds, because both sleeps block
        /// the constructing thread before Splasher.Close.
        /// </summary>
        public Form1()
        {
            sourceFilePath = "";
            outputFolderPath = "";
            // Starts with the same table entry that the unactivated branch of
            // ActivationCheck_DoWork writes back.
            editionMode = StringTable.Get(0);
            defaultSetting = StringTable.Get(12);
            tempFolderPath = "";
            currentFolderName = "";
            activationKey = "";
            lastOpenedPath = "";
            currentFilePath = "";
            currentMessagePath = "";
            smallImageList = new ImageList();
            largeImageList = new ImageList();
            sourceFiles = new List<sourceFileList>();
            archivePath = "";
            folderList = new List<clsFolderList>();
            restoreLocation = new Point(0, 0);
            previousWindowState = FormWindowState.Minimized;
            productId = StringTable.Get(26);
            registryKeyPath = StringTable.Get(74);
            lc = new Lisense();
            pd = new Product();
            olmfolderInfo = new List<OLMFolderInfo>();
            olmfileInfo = new List<OLMFileInfo>();
            conversionEngine = new ConversionEngine();
            Splasher.Status = StringTable.Get(140);
            Thread.Sleep(5000);
            InitializeComponent();
            Splasher.Status = StringTable.Get(140);
            Thread.Sleep(100);
            Splasher.Close();
        }

        /// <summary>
        /// ImageKey sets the column header icon, while each ImageGetter is called per row to pick
        /// that row's icon. The attachment header and the getter's result use the same key, entry
        /// 188.
        /// </summary>
        private void SetupColumnImages()
        {
            olvColumnAttachment.ImageKey = StringTable.Get(188);
            olvColumnType.ImageKey = StringTable.Get(212);
            olvColumnAttachment.ImageGetter = new Paravit.ImageGetterDelegate(GetAttachmentImage);
            olvColumnType.ImageGetter = new Paravit.ImageGetterDelegate(GetTypeImage);
        }

        /// <summary>
        /// Each selected row is flipped on its own, so a selection with mixed check states stays
        /// mixed, just inverted.
        /// </summary>
        private void ToggleSelectedItemsChecked()
        {
            foreach (Paravit.OLVListItem item in messageListView.SelectedItems)
            {
                item.Checked = !item.Checked;
            }
        }

        /// <summary>
        /// Returns the attachment image key only when the row's Att flag is set; null rows and rows
        /// without attachments get -1 instead of a key. The cast runs before the try, so only
        /// exceptions from reading Att are caught here.
        /// </summary>
        private object GetAttachmentImage(object row)
        {
            clsMessageHeader header = (clsMessageHeader)row;
            try
            {
                if (header == null)
                {
                    return -1;
                }
                if (header.Att)
                {
                    return StringTable.Get(188);
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The three groups of Contains tests are tried in order and the first group with a match
        /// decides the key. For example, a szTYPE containing only entry 342 skips the first group
        /// and returns entry 376. Null rows and types matching no group fall back to entry 438.
        /// </summary>
        private object GetTypeImage(object row)
        {
            if (row != null)
            {
                clsMessageHeader header = (clsMessageHeader)row;
                if (header.szTYPE.Contains(StringTable.Get(228)) || header.szTYPE.Contains(StringTable.Get(254)) || header.szTYPE.Contains(StringTable.Get(280)))
                {
                    return StringTable.Get(298);
                }
                if (header.szTYPE.Contains(StringTable.Get(308)) || header.szTYPE.Contains(StringTable.Get(342)) || header.szTYPE.Contains(StringTable.Get(376)))
                {
                    return StringTable.Get(376);
                }
                if (header.szTYPE.Contains(StringTable.Get(386)) || header.szTYPE.Contains(StringTable.Get(406)) || header.szTYPE.Contains(StringTable.Get(426)))
                {
                    return StringTable.Get(426);
                }
                return StringTable.Get(438);
            }
            return StringTable.Get(438);
        }

        /// <summary>
        /// The worker has no completion handler; the visible result is the window caption set by
        /// the code it reaches.
        /// </summary>
        private void StartActivationCheck()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(ActivationCheck_DoWork);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// On a BackgroundWorker thread InvokeRequired is true, so this marshals
        /// ShowProductTitle to the UI thread and returns. The branches below run only when the
        /// method is called on the UI thread, because they set the form's Text.
        /// </summary>
        private void ActivationCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowProductTitle));
                return;
            }
            // The caption is built from pd, so it reflects whatever LoadProductInfo managed to
            // parse during software_activation. The two branches differ only in the edition entry
            // and the separator placed between title and version.
            if (software_activation())
            {
                try
                {
                    editionMode = StringTable.Get(450);
                    PdName = pd.pd_title;
                    Text = PdName + StringTable.Get(462) + pd.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
            else
            {
                try
                {
                    editionMode = StringTable.Get(0);
                    PdName = pd.pd_title;
                    Text = PdName + StringTable.Get(500) + pd.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
        }

        /// <summary>
        /// Runs a WMI query and reads one property from each result without keeping it. It then
        /// loads product information either from the registry or, failing that, from the web. It
        /// also saves the downloaded text and parses it into pd. The result is false on both the
        /// missing-key and existing-key paths.
        /// </summary>
        public bool software_activation()
        {
            string productInfo = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.Get(538));
            foreach (ManagementObject item in searcher.Get())
            {
                item[StringTable.Get(600)].ToString();
            }

            RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKeyPath);
            if (key == null)
            {
                // productInfo is still empty here, so a missing key always leads to a download
                // attempt.
                if (productInfo == "")
                {
                    productInfo = DownloadProductInfo(StringTable.Get(754));
                    // CreateSubKey in SaveProductInfo creates the key, so the next run takes the
                    // registry path below. The fallback text is stored too when the download
                    // fails.
                    SaveProductInfo(productInfo);
                }
                if (productInfo != "")
                {
                    LoadProductInfo(productInfo);
                }
                return false;
            }

            // Value names are matched against the same table entries that SaveActivationKey and
            // SaveProductInfo write under. Other values are ignored.
            foreach (string valueName in key.GetValueNames())
            {
                object value = key.GetValue(valueName);
                if (valueName == StringTable.Get(2862))
                {
                    activationKey = value.ToString();
                }
                if (valueName == StringTable.Get(2878))
                {
                    productInfo = value.ToString();
                }
            }

            // Downloads only when the stored product value is absent or empty; a stored value is
            // reused without contacting the server.
            if (productInfo == "")
            {
                productInfo = DownloadProductInfo(StringTable.Get(2904));
                SaveProductInfo(productInfo);
            }
            if (productInfo != "")
            {
                LoadProductInfo(productInfo);
            }
            return false;
        }

        /// <summary>
        /// Any exception from the request is swallowed and leaves data null, so the caller receives
        /// the fallback text unchanged. A successful response is decoded with the encoding named by
        /// table entry 726, not with the response headers.
        /// </summary>
        private string DownloadProductInfo(string fallback)
        {
            string url = StringTable.Get(628) + productId;
            byte[] data = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData(url);
                }
            }
            catch
            {
            }
            if (data != null)
            {
                return Encoding.GetEncoding(StringTable.Get(726)).GetString(data);
            }
            return fallback;
        }

        /// <summary>
        /// XDocument.Elements returns only the root element, so the loop runs once when the root
        /// has the expected name and not at all otherwise. A missing child makes Element return
        /// null and .Value throw. The catch then keeps the fields already assigned, while later
        /// fields keep their previous values. Malformed XML leaves pd untouched.
        /// </summary>
        private void LoadProductInfo(string xml)
        {
            try
            {
                XDocument document = XDocument.Parse(xml);
                if (document != null)
                {
                    foreach (XElement element in document.Elements(StringTable.Get(2592)))
                    {
                        pd.pd_title = element.Element(StringTable.Get(2610)).Value;
                        pd.pd_version = element.Element(StringTable.Get(2630)).Value;
                        pd.pd_buyurl = element.Element(StringTable.Get(2654)).Value;
                        pd.pd_sales = element.Element(StringTable.Get(2676)).Value;
                        pd.pd_support = element.Element(StringTable.Get(2696)).Value;
                        pd.pd_helpurl = element.Element(StringTable.Get(2720)).Value;
                        pd.pd_support_url = element.Element(StringTable.Get(2744)).Value;
                        pd.pd_about_url = element.Element(StringTable.Get(2776)).Value;
                        pd.pd_contact_url = element.Element(StringTable.Get(2804)).Value;
                        pd.pd_demo_url = element.Element(StringTable.Get(2836)).Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hashes the bytes from Encoding.Default, the system code page, so non-ASCII input can
        /// hash differently across machines. Each of the 16 hash bytes is formatted with table
        /// entry 4806 and appended in order.
        /// </summary>
        private string ComputeMd5Hash(string input)
        {
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString(StringTable.Get(4806)));
            }
            return builder.ToString();
        }

        /// <summary>
        /// CreateSubKey opens the key if it exists and creates it otherwise; the text is stored as
        /// a plain string value.
        /// </summary>
        private void SaveProductInfo(string value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyPath);
            key.SetValue(StringTable.Get(2878), value, RegistryValueKind.String);
        }

        private void SaveActivationKey(string value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyPath);
            key.SetValue(StringTable.Get(2862), value, RegistryValueKind.String);
        }

        /// <summary>
        /// Both bounds are inclusive and the time of day counts. If end is a midnight value, a time
        /// later on that same day falls outside the range.
        /// </summary>
        private bool IsDateInRange(DateTime value, DateTime start, DateTime end)
        {
            return start <= value && value <= end;
        }

        /// <summary>
        /// Expects Base64 text whose first four bytes hold the uncompressed length as a
        /// machine-order Int32, followed by gzip data. For a 30-byte buffer, 26 bytes of gzip data
        /// are copied and the output array is sized from the header value.
        /// </summary>
        private static string DecompressString(string compressedText)
        {
            byte[] buffer = Convert.FromBase64String(compressedText);
            using (MemoryStream stream = new MemoryStream())
            {
                int length = BitConverter.ToInt32(buffer, 0);
                stream.Write(buffer, 4, buffer.Length - 4);
                byte[] output = new byte[length];
                // Writing left the position at the end; without rewinding, the gzip stream would
                // read nothing.
                stream.Position = 0L;
                using (GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress))
                {
                    gzip.Read(output, 0, output.Length);
                }
                return Encoding.UTF8.GetString(output);
            }
        }

        /// <summary>
        /// The password comes from table entry 4814 and the text is taken as UTF-16 bytes. The key
        /// is the first 32 bytes from the derivation stream, giving AES-256. The IV is the next 16
        /// bytes, and DecryptString must draw them in the same order.
        /// </summary>
        private static string EncryptString(string plainText)
        {
            string password = StringTable.Get(4814);
            byte[] plainBytes = Encoding.Unicode.GetBytes(plainText);
            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes keyDerivation = new Rfc2898DeriveBytes(password, CryptoSalt);
                aes.Key = keyDerivation.GetBytes(32);
                aes.IV = keyDerivation.GetBytes(16);
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(plainBytes, 0, plainBytes.Length);
                        // Closing writes the final padded block into the memory stream; reading
                        // ToArray before this would lose it.
                        crypto.Close();
                    }
                    plainText = Convert.ToBase64String(stream.ToArray());
                }
            }
            return plainText;
        }

        private static string DecryptString(string cipherText)
        {
            string password = StringTable.Get(4814);
            // Every occurrence of table entry 4870 is replaced with entry 4876 before Base64
            // decoding.
            cipherText = cipherText.Replace(StringTable.Get(4870), StringTable.Get(4876));
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes keyDerivation = new Rfc2898DeriveBytes(password, CryptoSalt);
                aes.Key = keyDerivation.GetBytes(32);
                aes.IV = keyDerivation.GetBytes(16);
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream crypto = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(cipherBytes, 0, cipherBytes.Length);
                        // Closing processes the last block and strips padding; a wrong key or
                        // corrupt data throws CryptographicException here.
                        crypto.Close();
                    }
                    // Decoded as UTF-16 to mirror the byte encoding used in EncryptString.
                    cipherText = Encoding.Unicode.GetString(stream.ToArray());
                }
            }
            return cipherText;
        }

        /// <summary>
        /// Recursively sets Checked on every descendant, not on the node itself. Each assignment
        /// raises the TreeView's check events. A leaf returns false and the loop only returns what
        /// its recursive calls return, so every path yields false and the whole subtree is visited.
        /// For example, a node with two children, one of which has three children, ends with five
        /// nodes set.
        /// </summary>
        private bool SetChildNodesChecked(TreeNode node, bool isChecked)
        {
            if (node.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                if (SetChildNodesChecked(child, isChecked))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
