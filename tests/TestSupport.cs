/*
 * Olm writes zip archives whose entries are the XML item files the program reads. Private reaches
 * non-public methods and fields by reflection. Modal acts on a modal window from a polling Windows
 * Forms timer. A test usually builds an archive with Olm and registers a Modal action. It then
 * triggers the dialog through Private.Call, which blocks until the action closes the window.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;

namespace BRAROVO.Tests
{
    /// <summary>
    /// Writes small .olm archives of the shape shared/OLM.md describes.
    /// </summary>
    public static class Olm
    {
        /// <summary>
        /// The account's mail folder; callers append a folder path such as Inbox/ and an entry
        /// name.
        /// </summary>
        public const string Messages = "Accounts/me@example.com/com.microsoft.__Messages/";

        public static string NewFolder()
        {
            // Each call gives a new GUID-named folder under the temp path, so tests never share
            // output; nothing here deletes them.
            string path = Path.Combine(Path.GetTempPath(), "brarovo-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Takes entry paths and contents in alternating pairs; with an odd count, reading the last
        /// path's content runs past the end of the array.
        /// </summary>
        public static string Create(params string[] pathsAndContents)
        {
            // The file is always Sample.olm, which is why migrated mail lands under a Sample
            // folder in every test.
            string file = Path.Combine(NewFolder(), "Sample.olm");
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                for (int i = 0; i < pathsAndContents.Length; i += 2)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(pathsAndContents[i]).Open(), new UTF8Encoding(false)))
                    {
                        writer.Write(pathsAndContents[i + 1]);
                    }
                }
            }
            return file;
        }

        /// <summary>
        /// Mail in Inbox (with an attachment) and Inbox/Work, a contact, an event and a task.
        /// </summary>
        public static string Sample()
        {
            // The message's attachment URL points at the Attachments entry listed right after it,
            // so the two paths must keep matching.
            return Create(
                Messages + "Inbox/message_00000.xml", Mail("Quarterly report", "See the attached report.", "Attachments/report.txt"),
                "Accounts/me@example.com/com.microsoft.__Attachments/report.txt", "report body",
                Messages + "Inbox/Work/message_00000.xml", Mail("Work item", "Second folder", null),
                "Local/com.microsoft.__Contacts/Contacts/contact_00000.xml", Contact("Ada", "Lovelace", "ada@example.com"),
                "Local/com.microsoft.__Calendars/Calendar/event_00000.xml", Event("Planning", "2024-03-01T10:00:00", "2024-03-01T11:00:00", "Room 1"),
                "Local/com.microsoft.__Tasks/Tasks/task_00000.xml", Task("Write tests", "2024-03-05T00:00:00"));
        }

        public static string Mail(string subject, string body, string attachmentName, string received = "2024-02-01T09:30:00")
        {
            // Only the file name becomes the attachment's name. The whole relative path, for
            // example Attachments/report.txt, follows the account's com.microsoft.__ prefix to
            // form its URL.
            string attachment = attachmentName == null ? "" :
                "<OPFMessageCopyAttachmentList><messageAttachment OPFAttachmentName=\"" + Path.GetFileName(attachmentName) + "\" OPFAttachmentURL=\"Accounts/me@example.com/com.microsoft.__" + attachmentName + "\" OPFAttachmentContentType=\"text/plain\"/></OPFMessageCopyAttachmentList>";
            // Values go into the XML as given, without escaping, so callers pass text free of
            // markup characters; sender and recipient are fixed.
            return "<emails><email><OPFMessageCopySubject>" + subject + "</OPFMessageCopySubject><OPFMessageCopyBody>" + body + "</OPFMessageCopyBody>" +
                "<OPFMessageCopyReceivedTime>" + received + "</OPFMessageCopyReceivedTime>" +
                "<OPFMessageCopySenderAddress><emailAddress OPFContactEmailAddressAddress=\"bob@example.com\" OPFContactEmailAddressName=\"Bob\"/></OPFMessageCopySenderAddress>" +
                "<OPFMessageCopyToAddresses><emailAddress OPFContactEmailAddressAddress=\"me@example.com\" OPFContactEmailAddressName=\"Me\"/></OPFMessageCopyToAddresses>" +
                attachment + "</email></emails>";
        }

        public static string Contact(string first, string last, string email)
        {
            // The display name is first and last joined by a space; company and job title are
            // fixed values the migration test checks.
            return "<contacts><contact><OPFContactCopyFirstName>" + first + "</OPFContactCopyFirstName><OPFContactCopyLastName>" + last + "</OPFContactCopyLastName>" +
                "<OPFContactCopyDisplayName>" + first + " " + last + "</OPFContactCopyDisplayName><OPFContactCopyBusinessCompany>Engines Ltd</OPFContactCopyBusinessCompany>" +
                "<OPFContactCopyBusinessTitle>Analyst</OPFContactCopyBusinessTitle>" +
                "<OPFContactCopyEmailAddressList><contactEmailAddress OPFContactEmailAddressAddress=\"" + email + "\"/></OPFContactCopyEmailAddressList></contact></contacts>";
        }

        public static string Event(string summary, string start, string end, string location)
        {
            return "<appointments><appointment><OPFCalendarEventCopySummary>" + summary + "</OPFCalendarEventCopySummary><OPFCalendarEventCopyStartTime>" + start +
                "</OPFCalendarEventCopyStartTime><OPFCalendarEventCopyEndTime>" + end + "</OPFCalendarEventCopyEndTime><OPFCalendarEventCopyLocation>" + location +
                "</OPFCalendarEventCopyLocation></appointment></appointments>";
        }

        public static string Task(string name, string due)
        {
            return "<tasks><task><OPFTaskCopyName>" + name + "</OPFTaskCopyName><OPFTaskCopyDueDateTime>" + due + "</OPFTaskCopyDueDateTime></task></tasks>";
        }
    }

    /// <summary>
    /// Reaches the program's private members, as the window's own handlers do.
    /// </summary>
    public static class Private
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // The overload is picked by the runtime types of the arguments, so no argument may
                // be null; an unknown name makes GetMethod return null and the call fails.
                return target.GetType().GetMethod(name, All, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the called method's own exception rather than the reflection wrapper,
                // so test output shows what the handler threw.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            // Searches only the runtime type, so a private field declared in a base class is not
            // found; T must match the field's type.
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, All).SetValue(target, value);
        }
    }
}

namespace BRAROVO.Tests
{
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Acts on a modal window once it is open: the timer ticks inside the modal loop of the
    /// thread that creates it.
    /// </summary>
    public static class Modal
    {
        public static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            // Register before the call that shows the window: that call blocks, and the ticks then
            // run inside the window's modal loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form;
                try
                {
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                }
                catch (InvalidOperationException)
                {
                    return; // a window opened or closed on another thread meanwhile: look again next tick
                }
                if (form != null)
                {
                    // The timer stops before acting, so the action runs once and a window it opens
                    // cannot trigger it again. A timer that never finds a match keeps polling.
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void Answer(DialogResult result)
        {
            // The result is set from the timer's own thread, so this suits boxes shown on that
            // thread; AnswerBoxes handles boxes raised elsewhere.
            WhenOpen(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = result);
        }
    }
}
