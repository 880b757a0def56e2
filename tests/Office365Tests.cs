/*
 * Runs the Office 365 migration dialog, opened from the main window or built directly, against the
 * folder named by BRAROVO_EWS_MAILBOX. In that folder the tests find each migrated mailbox as
 * directories holding .eml mail and .txt files of item properties. Private handlers are called by
 * reflection, and a modal dialog is handled by Modal timers registered before the call that shows
 * it. Message boxes, which may open on the migration's worker thread, are answered and recorded by
 * AnswerBoxes. Both helpers use Boxes, which takes a snapshot of the open boxes that survives the
 * form list changing mid-read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace BRAROVO.Tests
{
    public class Office365Tests
    {
        [Fact]
        public void ConnectFromTheMainWindowMigratesTheCheckedFoldersIntoTheStandInMailbox()
        {
            // Each test points the variable at a fresh folder, so it never reads mailboxes left by
            // another test.
            string mailbox = Olm.NewFolder();
            Environment.SetEnvironmentVariable("BRAROVO_EWS_MAILBOX", mailbox);
            string progress = null;
            var shown = new List<string>();
            Timer answering = null;
            using (Form1 window = new Form1())
            {
                Private.Call(window, "OpenOlmFile", Olm.Sample());
                Modal.WhenOpen(form => form is Office365, form =>
                {
                    Private.Get<TextBox>(form, "TxtU").Text = "Admin@Example.com";
                    Private.Get<TextBox>(form, "txtPwd").Text = "made-up";
                    // The label is read at the moment the dialog closes, so the assertion sees the
                    // text the run ended with.
                    form.FormClosed += (sender, e) => progress = Private.Get<Label>(form, "LbProgress").Text;
                    Private.Call(form, "BtnConnect_Click", form, EventArgs.Empty);
                    // A finished run closes the dialog by itself; should a message box come instead, answer it and close the dialog.
                    answering = AnswerBoxes(shown);
                    // The match ignores its form argument and tests only the shared state: once a
                    // box was answered and none is still open, any open form matches, and the
                    // dialog is closed so the menu call returns instead of hanging.
                    Modal.WhenOpen(f => shown.Count > 0 && Boxes().Length == 0, f => form.Close());
                });
                Private.Call(window, "menuMigrateToOffice365_Click", window, EventArgs.Empty);
                // answering is assigned inside the callback, which runs in the dialog's modal loop
                // before the menu call returns.
                answering.Dispose();
            }

            Assert.Equal("Migrating Complete...", progress);
            Assert.Empty(shown);
            string root = Path.Combine(mailbox, "admin@example.com", "Sample");
            Assert.Equal(new[] { "Calendar", "Contacts", "Inbox", "Tasks" }, Directory.GetDirectories(root).Select(Path.GetFileName).OrderBy(n => n));
            MimeMessage mail = MimeMessage.Load(Directory.GetFiles(Path.Combine(root, "Inbox"), "*.eml").Single());
            Assert.Equal("Quarterly report", mail.Subject);
            Assert.Equal("report.txt", mail.Attachments.Single().ContentDisposition.FileName);
            Assert.Equal("1", mail.Headers["X-EWS-ExtendedProperty.0x0E07.Integer"]);
            Assert.Equal("Work item", MimeMessage.Load(Directory.GetFiles(Path.Combine(root, "Inbox", "Work"), "*.eml").Single()).Subject);
            // Contacts, appointments and tasks are expected as text files of "Name: value" lines
            // ending in \n. The checked runs fix their order, for example Start, Subject,
            // Location, then End.
            string contact = File.ReadAllText(Directory.GetFiles(Path.Combine(root, "Contacts"), "*.txt").Single());
            Assert.Contains("DisplayName: Ada Lovelace\nGivenName: Ada\nSurname: Lovelace\n", contact);
            Assert.Contains("CompanyName: Engines Ltd\n", contact);
            Assert.Contains("JobTitle: Analyst\n", contact);
            Assert.Contains("EmailAddresses.EmailAddress1.Address: ada@example.com\n", contact);
            string appointment = File.ReadAllText(Directory.GetFiles(Path.Combine(root, "Calendar"), "*.txt").Single());
            Assert.Contains("Start: 2024-03-01T10:00:00.0000000\nSubject: Planning\nLocation: Room 1\nEnd: 2024-03-01T11:00:00.0000000\n", appointment);
            Assert.Contains("Subject: Write tests\nDueDate: 2024-03-05T00:00:00.0000000\n", File.ReadAllText(Directory.GetFiles(Path.Combine(root, "Tasks"), "*.txt").Single()));
        }

        [Fact]
        public void OutsideProAFolderMigratesAtMostThirtyItems()
        {
            string mailbox = Olm.NewFolder();
            Environment.SetEnvironmentVariable("BRAROVO_EWS_MAILBOX", mailbox);
            // Builds 31 Inbox messages, message_00000 to message_00030, one more than the limit
            // under test.
            string[] entries = Enumerable.Range(0, 31).SelectMany(i => new[] { Olm.Messages + "Inbox/message_" + i.ToString("00000") + ".xml", Olm.Mail("Mail " + i, "", null) }).ToArray();
            var counts = new List<int>();
            using (Form1 window = new Form1())
            {
                Private.Call(window, "OpenOlmFile", Olm.Create(entries));
                Modal.WhenOpen(form => form is Office365, form =>
                {
                    // Runs twice in one dialog: first with the edition the dialog starts with,
                    // then with Pro. Each run uses a new user, user0 and then user1, so its Inbox
                    // folder counts only its own messages.
                    foreach (string edition in new[] { ((Office365)form).SoftwareAs, "Pro" })
                    {
                        string user = "user" + counts.Count + "@example.com";
                        ((Office365)form).SoftwareAs = edition;
                        // CheckAndSet replaces the connect button. BgwInitialize runs
                        // synchronously on this thread with an empty DoWorkEventArgs, so the count
                        // is read only after that run has finished.
                        Private.Call(form, "CheckAndSet", user, "made-up", "", "");
                        Answered(() => Private.Call(form, "BgwInitialize", form, new DoWorkEventArgs(null)));
                        counts.Add(Directory.GetFiles(Path.Combine(mailbox, user, "Sample", "Inbox"), "*.eml").Length);
                    }
                    form.Close();
                });
                Private.Call(window, "menuMigrateToOffice365_Click", window, EventArgs.Empty);
            }

            // From 31 messages, the starting edition migrates 30 and Pro migrates all 31.
            Assert.Equal(new[] { 30, 31 }, counts);
        }

        [Fact]
        public void CreateFolderPathReusesTheFoldersThatExist()
        {
            string mailbox = Olm.NewFolder();
            Environment.SetEnvironmentVariable("BRAROVO_EWS_MAILBOX", mailbox);
            using (Office365 dialog = new Office365())
            {
                Private.Call(dialog, "CheckAndSet", "me@example.com", "made-up", "", "");
                List<string> shown = Answered(() =>
                {
                    // Sample/Inbox is created first, so the next call must find Sample and Inbox
                    // present and add only Sub beneath them.
                    Private.Call(dialog, "CreateFolderPath", "Sample/Inbox", "");
                    Assert.Equal("Sub", ((Microsoft.Exchange.WebServices.Data.Folder)Private.Call(dialog, "CreateFolderPath", "Sample/Inbox/Sub", "")).DisplayName);
                    Private.Call(dialog, "CreateFolderPath", "Other/Address Book", "");
                });

                Assert.Empty(shown);
                string root = Path.Combine(mailbox, "me@example.com");
                // Inbox is expected at the root beside the two created top folders. Sample holds a
                // single Inbox, so repeating its path made no duplicate.
                Assert.Equal(new[] { "Inbox", "Other", "Sample" }, Directory.GetDirectories(root).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal("Inbox", Path.GetFileName(Directory.GetDirectories(Path.Combine(root, "Sample")).Single()));
                Assert.Equal("Sub", Path.GetFileName(Directory.GetDirectories(Path.Combine(root, "Sample", "Inbox")).Single()));
                // An empty type lets each created folder take the class its name gives.
                Assert.Contains("FolderClass: IPM.Note\n", File.ReadAllText(Path.Combine(root, "Other", ".folder")));
                Assert.Contains("FolderClass: IPM.Contact\n", File.ReadAllText(Path.Combine(root, "Other", "Address Book", ".folder")));
            }
        }

        [Fact]
        public void ACloudConnectRetriedAfterAFailedOneConnects()
        {
            string mailbox = Olm.NewFolder();
            Environment.SetEnvironmentVariable("BRAROVO_EWS_MAILBOX", mailbox);
            // A plain file takes the path of the user's mailbox directory, so connecting fails
            // until the file is deleted.
            string blocked = Path.Combine(mailbox, "admin@example.com");
            File.WriteAllText(blocked, ""); // the stand-in server cannot open the user's mailbox
            using (Office365 dialog = new Office365 { pd = new Product() })
            {
                Private.Get<TextBox>(dialog, "TxtU").Text = "admin@example.com";
                Private.Get<TextBox>(dialog, "txtPwd").Text = "made-up";
                // The first attempt must raise at least one box. The second, on the same dialog,
                // must raise none and set the connection label, so a failed attempt leaves nothing
                // that blocks a retry.
                Assert.NotEmpty(Answered(() => Private.Call(dialog, "BtnConnect_Click", dialog, EventArgs.Empty)));
                File.Delete(blocked);

                Assert.Empty(Answered(() => Private.Call(dialog, "BtnConnect_Click", dialog, EventArgs.Empty)));
                Assert.Equal("Connected", Private.Get<Label>(dialog, "LbConnect").Text);
            }
        }

        [Fact]
        public void ConnectRefusesEmptyAndInvalidAccountFieldsWithTheCodesMessages()
        {
            using (Office365 dialog = new Office365 { pd = new Product() })
            {
                TextBox user = Private.Get<TextBox>(dialog, "TxtU"), password = Private.Get<TextBox>(dialog, "txtPwd");
                // The steps run in order on one dialog, so each change builds on the earlier ones.
                // Each expects exactly one box, so validation stops at the first field it rejects.
                // Once rbOffice365 is checked, the plain name admin passes, and the checks move on
                // to the mailbox, the Exchange version, then username and password with different
                // wording.
                var steps = new (Action change, string message)[]
                {
                    (() => { }, "Please enter admin email/username!"),
                    (() => user.Text = "admin@example.com", "Please enter admin password!"),
                    (() => { password.Text = "made-up"; user.Text = "admin"; }, "Please enter valid admin email address!"),
                    (() => Private.Get<RadioButton>(dialog, "rbOffice365").Checked = true, "Please enter impersonation user!"),
                    (() => Private.Get<TextBox>(dialog, "txtMailBox").Text = "mail.example.com", "Please select exchange version!"),
                    (() => { Private.Get<ComboBox>(dialog, "cbExchangeVersion").SelectedIndex = 0; user.Text = ""; }, "Please enter admin username!"),
                    (() => { user.Text = "admin"; password.Text = ""; }, "Please enter password!"),
                };
                foreach (var step in steps)
                {
                    step.change();
                    Assert.Equal(new[] { step.message }, Answered(() => Private.Call(dialog, "BtnConnect_Click", dialog, EventArgs.Empty)));
                }
            }
        }

        /// <summary>
        /// The open message boxes; the worker thread may change the list while it is read.
        /// </summary>
        static Form[] Boxes()
        {
            // Retries until a whole pass finishes; ToArray copies the matches so callers never
            // enumerate the live form list.
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Answers OK to each message box, on whichever thread shows it, and keeps its text.
        /// </summary>
        static Timer AnswerBoxes(List<string> texts)
        {
            // A box stays in the open list until its own thread handles the close; this set keeps
            // later ticks from answering it again and recording its text twice.
            var answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // BeginInvoke needs a window handle, so a box without one is left for a later
                // tick.
                foreach (Form box in Boxes().Where(box => box.IsHandleCreated && !answered.Contains(box)))
                {
                    // Setting DialogResult closes the modal box; it is posted to the box's own
                    // thread because the timer runs on the thread that created it.
                    box.BeginInvoke((MethodInvoker)(() => box.DialogResult = DialogResult.OK));
                    answered.Add(box);
                    texts.Add(Private.Get<string>(box, "msgbox_text")); // the text of Mono's message box window
                }
            };
            // The caller owns the timer and must dispose it to stop answering.
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs act while every box it raises is answered, and returns their texts in the order
        /// found. The timer ticks only while this thread pumps messages, as it does inside a modal
        /// box's loop. It is disposed even if act throws.
        /// </summary>
        static List<string> Answered(Action act)
        {
            var texts = new List<string>();
            using (AnswerBoxes(texts))
            {
                act();
            }
            return texts;
        }
    }
}
