/*
 * Runs migration tests against a local IMAP server. The Dovecot fixture starts it once for the
 * class through a shell script and stops it only if it started it. Its Messages method reads back
 * what each test uploaded, using MailKit. Each test renames its archive to a random name, because
 * the uploaded server folder is named after the file, so runs and tests never share folders.
 * Connected opens the archive in the main window, types the account into the migration dialog and
 * connects, then runs the caller's action inside the dialog before closing it. Other facts create
 * GMailMigration directly to test connecting, error reporting and folder naming.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using MailKit;
using MailKit.Security;
using Xunit;

namespace BRAROVO.Tests
{
    /// <summary>
    /// Starts the local dovecot of stubs/dovecot for the class and stops it after, unless it was
    /// already running.
    /// </summary>
    public class Dovecot : IDisposable
    {
        /// <summary>
        /// Port is plain IMAP and SslPort is implicit TLS. They are strings because the dialog's
        /// port box takes text; int.Parse turns them back into numbers for sockets.
        /// </summary>
        public const string User = "test@example.com", Password = "test", Host = "127.0.0.1", Port = "1143", SslPort = "1993";
        /// <summary>
        /// The account whose quota refuses every message, and the server's self-signed certificate.
        /// </summary>
        public const string FullUser = "full@example.com", Certificate = "/tmp/brarovo-dovecot/cert.pem";
        /// <summary>
        /// Goes four levels up from the test output directory to reach the folder that holds
        /// stubs/dovecot.
        /// </summary>
        static readonly string Script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/dovecot/start.sh"));
        /// <summary>
        /// True only when this fixture launched the server, so a server that was already running is
        /// left running.
        /// </summary>
        readonly bool started;

        public Dovecot()
        {
            // The script is run only when nothing answers on the plain port, and started is true
            // only if it exits with 0. The loop then waits at most 50 × 100 ms, about five
            // seconds, for the port to accept connections.
            started = !Listening() && Run("") == 0;
            for (int i = 0; i < 50 && !Listening(); i++)
                System.Threading.Thread.Sleep(100);
        }

        public void Dispose()
        {
            if (started)
                Run("stop");
        }

        static int Run(string argument)
        {
            // The script path is quoted so that a path with spaces stays one argument. An empty
            // argument starts the server and "stop" stops it.
            using (Process process = Process.Start(new ProcessStartInfo("sh", "\"" + Script + "\" " + argument) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        static bool Listening()
        {
            try
            {
                // A completed TCP connection counts as listening. A refused connection raises
                // SocketException and gives false; any other exception is not caught.
                using (new TcpClient(Host, int.Parse(Port)))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Subjects and bodies of the messages in a server folder, read with MailKit.
        /// </summary>
        public static List<string> Messages(string folderName)
        {
            using (var client = new MailKit.Net.Imap.ImapClient())
            {
                // Connects without TLS on the plain port, matching the "NONE" security the tests
                // type into the dialog.
                client.Connect(Host, int.Parse(Port), SecureSocketOptions.None);
                client.Authenticate(User, Password);
                // MailKit's GetFolder throws FolderNotFoundException for a folder that does not
                // exist. One test relies on this to prove a folder was never created.
                IMailFolder folder = client.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                var list = new List<string>();
                for (int i = 0; i < folder.Count; i++)
                {
                    var message = folder.GetMessage(i);
                    // Each entry is "subject|body" with the body trimmed, which is the format the
                    // assertions compare against.
                    list.Add(message.Subject + "|" + message.TextBody.Trim());
                }
                return list;
            }
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit create one Dovecot for all tests in this class and dispose it
    /// after the last test.
    /// </summary>
    public class GMailMigrationTests : IClassFixture<Dovecot>
    {
        /// <summary>
        /// Renames an archive so that its server folder (the file name) is new on each run.
        /// </summary>
        static string Unique(string archive, out string name)
        {
            // "M" followed by the first 8 hex digits of a new GUID. File.Move renames the archive,
            // so the old path no longer exists afterwards.
            name = "M" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.GetDirectoryName(archive), name + ".olm");
            File.Move(archive, file);
            return file;
        }

        /// <summary>
        /// Fills the dialog's account fields. The user defaults to the normal account, and FullUser
        /// is passed where every upload should be refused.
        /// </summary>
        static void TypeAccount(Form dialog, string password, string user = Dovecot.User)
        {
            Private.Get<TextBox>(dialog, "ServerNameTxt").Text = Dovecot.Host;
            Private.Get<TextBox>(dialog, "Email_txt").Text = user;
            Private.Get<TextBox>(dialog, "Password_txt").Text = password;
            Private.Get<TextBox>(dialog, "imapport").Text = Dovecot.Port;
            Private.Get<ComboBox>(dialog, "cmbtype").SelectedItem = "NONE";
        }

        /// <summary>
        /// Opens the archive in the main window and the migration dialog from its menu, connects,
        /// and hands the dialog on; Load runs LoadData on the dialog's thread.
        /// </summary>
        static void Connected(string archive, Action<GMailMigration> act, string user = Dovecot.User)
        {
            using (Form1 window = new Form1())
            {
                Private.Call(window, "OpenOlmFile", archive);
                // Registered before OpenDialog, because the dialog it handles is shown by that
                // call. Closing the dialog at the end lets the menu command return.
                Modal.WhenOpen(form => form is GMailMigration, dialog =>
                {
                    TypeAccount(dialog, Dovecot.Password, user);
                    // Connects first, so the action starts with a logged-in dialog and its folder
                    // tree already built.
                    Private.Call(dialog, "intialGoClick", dialog, EventArgs.Empty);
                    act((GMailMigration)dialog);
                    dialog.Close();
                });
                OpenDialog(window);
            }
        }

        /// <summary>
        /// The main window's IMAP migration command; the dialog it shows is disposed after.
        /// </summary>
        static void OpenDialog(Form1 window)
        {
            // After the command returns, its owned dialogs are disposed so they do not outlive the
            // test.
            Private.Call(window, "toolStripMenuItem14_Click", window, EventArgs.Empty);
            foreach (Form dialog in window.OwnedForms)
                dialog.Dispose();
        }

        static void Load(GMailMigration dialog)
        {
            // Presets OK as the answer to the message box that LoadData raises when it finishes,
            // so the call does not wait for a user.
            Modal.Answer(DialogResult.OK);
            // Called directly with null sender and arguments on the test thread, so the upload has
            // finished before the server is queried.
            dialog.LoadData(null, null);
        }

        static string Mails(string folder, params string[] received)
        {
            // Each message adds two items, its entry name and its content, and Olm.Create receives
            // them as one flat array of pairs. With i.ToString("00000"), message 3 is named
            // message_00003.xml.
            var entries = new List<string>();
            for (int i = 0; i < received.Length; i++)
            {
                entries.Add(Olm.Messages + folder + "/message_" + i.ToString("00000") + ".xml");
                entries.Add(Olm.Mail("Mail " + i, "Body " + i, null, received[i]));
            }
            return Olm.Create(entries.ToArray());
        }

        [Fact]
        public void MigrationFromTheMainWindowUploadsTheCheckedFoldersUnderTheServersInbox()
        {
            string name;
            string archive = Unique(Olm.Sample(), out name);
            string status = null, connected = null;
            using (Form1 window = new Form1())
            {
                Private.Call(window, "OpenOlmFile", archive);
                Modal.WhenOpen(form => form is GMailMigration, dialog =>
                {
                    TypeAccount(dialog, Dovecot.Password);
                    Private.Call(dialog, "intialGoClick", dialog, EventArgs.Empty);
                    connected = Private.Get<Label>(dialog, "connectinfo").Text;
                    // Contacts is unchecked under the root, so the assertion below expects no
                    // Contacts folder on the server.
                    Private.Get<TreeView>(dialog, "SourceTreeView").Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Contacts").Checked = false;
                    // Registered before loaddatas_Click, which shows the completion box.
                    // BeginInvoke queues Close so that it runs after the click handler returns,
                    // not inside it.
                    Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", box =>
                    {
                        status = Private.Get<Label>(dialog, "labeltotoalprocess").Text;
                        box.DialogResult = DialogResult.OK;
                        dialog.BeginInvoke(new MethodInvoker(dialog.Close));
                    });
                    Private.Call(dialog, "loaddatas_Click", dialog, EventArgs.Empty);
                });
                OpenDialog(window);
            }

            Assert.Equal("Connected", connected);
            Assert.Equal("Process has been Completed Successfully", status);
            // Checked folders are created under INBOX, then the archive's name, then their own
            // path, with one message in Inbox and one in Work.
            Assert.Equal(new[] { "Quarterly report|See the attached report." }, Dovecot.Messages("INBOX/" + name + "/Inbox"));
            Assert.Equal(new[] { "Work item|Second folder" }, Dovecot.Messages("INBOX/" + name + "/Inbox/Work"));
            Assert.Throws<FolderNotFoundException>(() => Dovecot.Messages("INBOX/" + name + "/Contacts"));
        }

        [Fact]
        public void TrialUploadsThirtyMessagesPerFolderAndPstToOlmUploadsAll()
        {
            string name;
            // 31 messages in one folder, one more than the trial limit.
            string archive = Unique(Mails("Inbox", Enumerable.Repeat("2024-02-01T09:30:00", 31).ToArray()), out name);
            int trial = 0, full = 0;
            Connected(archive, dialog =>
            {
                Load(dialog);
                // The first run, in trial mode, uploads 30 messages. The second run, as
                // PST_TO_OLM, uploads all 31 into the same folder, and the earlier 30 stay there,
                // so the count becomes 30 + 31 = 61.
                trial = Dovecot.Messages("INBOX/" + name + "/Inbox").Count;
                dialog.SoftwareAs = "PST_TO_OLM";
                Load(dialog);
                full = Dovecot.Messages("INBOX/" + name + "/Inbox").Count;
            });

            Assert.Equal(30, trial);
            Assert.Equal(30 + 31, full);
        }

        [Fact]
        public void DateFilterLeavesOutMessagesAtEitherBound()
        {
            string name;
            // Three messages one day apart. The filter's start and end are set exactly to the
            // first and third messages' times, so only the middle message may pass, which shows
            // that both bounds are exclusive.
            string archive = Unique(Mails("Inbox", "2024-02-01T09:30:00", "2024-02-02T09:30:00", "2024-02-03T09:30:00"), out name);
            List<string> uploaded = null;
            Connected(archive, dialog =>
            {
                Private.Get<CheckBox>(dialog, "checkBoxFilterDate").Checked = true;
                Private.Get<DateTimePicker>(dialog, "dateTimePickerConvertDateFrom").Value = new DateTime(2024, 2, 1, 9, 30, 0);
                Private.Get<DateTimePicker>(dialog, "dateTimePickerConvertDateTo").Value = new DateTime(2024, 2, 3, 9, 30, 0);
                Load(dialog);
                uploaded = Dovecot.Messages("INBOX/" + name + "/Inbox");
            });

            Assert.Equal(new[] { "Mail 1|Body 1" }, uploaded);
        }

        [Fact]
        public void MessagesTheServerRefusesAreReportedAndTheirTempFilesRemoved()
        {
            string name;
            string archive = Unique(Mails("Inbox", "2024-02-01T09:30:00", "2024-02-02T09:30:00"), out name);
            string status = null;
            string[] left = null;
            // Here the completion box is only answered; Connected closes the dialog after this
            // action returns.
            Connected(archive, dialog =>
            {
                Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", box =>
                {
                    status = Private.Get<Label>(dialog, "labeltotoalprocess").Text;
                    box.DialogResult = DialogResult.OK;
                });
                dialog.LoadData(null, null);
                // Temporary .eml files are written under the dialog's tempPath. None may remain
                // after the server has refused every message.
                left = Directory.GetFiles(dialog.tempPath, "TempMessages*.eml");
            }, Dovecot.FullUser);

            Assert.Equal("Process has been Completed, but 2 message(s) could not be migrated", status);
            Assert.Empty(left);
        }

        [Fact]
        public void SslAndStartTlsWhenAvailableConnectOnTheirPorts()
        {
            // Accepts only a certificate whose hash matches the server's certificate file. The
            // callback is process-wide, so the finally block clears it for later tests.
            string trusted = new X509Certificate2(Dovecot.Certificate).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => certificate.GetCertHashString() == trusted;
            try
            {
                using (GMailMigration dialog = new GMailMigration())
                {
                    // "SSL" uses implicit TLS on SslPort, while "StartTLSWhenAvailable" connects
                    // on the plain port and upgrades the connection.
                    Assert.True((bool)Private.Call(dialog, "connectimapotherclient", Dovecot.User, Dovecot.Password, Dovecot.Host, "SSL", Dovecot.SslPort));
                    Assert.True((bool)Private.Call(dialog, "connectimapotherclient", Dovecot.User, Dovecot.Password, Dovecot.Host, "StartTLSWhenAvailable", Dovecot.Port));
                }
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void WrongPasswordShowsTheServersRefusalAsAConnectError()
        {
            // Sets up the fields the dialog needs to be shown, then connects with a wrong
            // password.
            using (GMailMigration dialog = new GMailMigration { pd = new Product(), sourceFileListData = new List<sourceFileList>(), tempPath = Olm.NewFolder() })
            {
                dialog.Show();
                TypeAccount(dialog, "wrong");
                string shown = null;
                Modal.WhenOpen(form => form.GetType().Name == "MessageBoxForm", box =>
                {
                    shown = Private.Get<string>(box, "msgbox_text");
                    box.DialogResult = DialogResult.OK;
                });
                Private.Call(dialog, "intialGoClick", dialog, EventArgs.Empty);

                Assert.Equal("Error", Private.Get<Label>(dialog, "connectinfo").Text);
                Assert.Equal("Error : Authentication failed. Please Check Email & Password", shown);
                // groupBox1 must stay enabled so the user can correct the account and try again.
                Assert.True(Private.Get<GroupBox>(dialog, "groupBox1").Enabled);
            }
        }

        [Fact]
        public void GetCreateMailFolderNamesGmailFoldersFlatAndOtherHostsUnderTheInbox()
        {
            using (GMailMigration dialog = new GMailMigration())
            {
                // A random top-level name so that each run creates new folders on the server.
                string top = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Assert.True((bool)Private.Call(dialog, "connectimapotherclient", Dovecot.User, Dovecot.Password, Dovecot.Host, "NONE", Dovecot.Port));
                // Connecting records the server's inbox name, and folders for hosts other than
                // Gmail are created under it.
                Assert.Equal("INBOX", Private.Get<string>(dialog, "DestinationFolderName"));

                // Only the stored host name changes, so both folder calls go to the same local
                // server while taking the Gmail branch and the other-host branch.
                Private.Set(dialog, "Servername", "imap.gmail.com");
                var gmail = (Aspose.Email.Clients.Imap.ImapFolderInfo)Private.Call(dialog, "GetCreateMailFolder", "/" + top + "/Inbox/Work", "");
                Private.Set(dialog, "Servername", Dovecot.Host);
                var other = (Aspose.Email.Clients.Imap.ImapFolderInfo)Private.Call(dialog, "GetCreateMailFolder", "/" + top + "/Inbox/Work", "");

                // For the Gmail host the path parts become one top-level name, joined by the
                // separator shown in the expected value. For any other host they nest under INBOX
                // with '/'.
                Assert.Equal(top + "[\"]Inbox[\"]Work", gmail.Name);
                Assert.Equal("INBOX/" + top + "/Inbox/Work", other.Name);
            }
        }
    }
}
