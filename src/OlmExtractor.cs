using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Aspose.Email.Mapi;
using BRAROVO;
using SevenZip;

namespace OlmLibrary
{
    /// <summary>
    /// The program's one OLM reader: it extracts a folder's item entries from an .olm archive
    /// under a scratch root and reads each item's XML into a MapiMessage.
    /// </summary>
    public class OlmExtractor
    {
        /// <summary>
        /// This is the scratch root. Extracted entries are placed under it, and ReadText looks for
        /// an item here before going to the archive.
        /// </summary>
        private string tempPath = Path.GetTempPath();
        private List<OLMFolderInfo> folderInfo;
        /// <summary>
        /// This must be set through ExtractZipFile before any read. The reader only borrows the
        /// archive and never disposes it.
        /// </summary>
        private SevenZipExtractor archive;

        public void SetTempPath(string path)
        {
            tempPath = path;
        }

        public void ExtractFolderFromList(List<OLMFolderInfo> folders)
        {
            folderInfo = folders;
        }

        public void ExtractZipFile(SevenZipExtractor extractor)
        {
            archive = extractor;
        }

        /// <summary>
        /// Deletes every file and folder inside the directory; the directory itself stays.
        /// </summary>
        public void ClearDirectory(DirectoryInfo directory)
        {
            // Files go first, then each subfolder recursively. A read-only file makes Delete throw
            // and stops the clearing partway.
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo child in directory.GetDirectories())
            {
                child.Delete(true);
            }
        }

        /// <summary>
        /// Extracts the entries under the scratch root, each at its path in the archive.
        /// </summary>
        public void ExtractFileFromList(List<ArchiveFileInfo> entries)
        {
            // The entries are extracted in one call by index and keep their archive paths, so
            // ReadText later finds each item at tempPath plus its entry name.
            archive.ExtractFiles(tempPath, entries.Select(entry => entry.Index).ToArray());
        }

        /// <summary>
        /// Reads the extracted item, or the archive entry when it was not extracted. An item that
        /// cannot be read comes back as an empty IPM.Note.
        /// </summary>
        public MapiMessage GetOlmMapiMessage(ArchiveFileInfo entry, string fileName)
        {
            object data;
            // The item is located by fileName alone.
            return ReadItem(fileName, out data);
        }

        /// <summary>
        /// The list row of one item: its kind, addresses, subject, date and, for contacts, events,
        /// tasks and notes, the item's data.
        /// </summary>
        public clsMessageHeader GetMessageHeader(ArchiveFileInfo entry, int no)
        {
            object data;
            // Reading the item builds the whole message, so listing a folder also reads every
            // attachment of every mail.
            MapiMessage message = ReadItem(entry.FileName, out data);
            return new clsMessageHeader
            {
                no = no,
                szTYPE = message.MessageClass,
                Mail = message.MessageClass == "IPM.Note",
                szFrom = message.SenderName ?? message.SenderEmailAddress,
                szTo = Addresses(message, MapiRecipientType.MAPI_TO),
                szCc = Addresses(message, MapiRecipientType.MAPI_CC),
                szSubject = message.Subject,
                szDate = message.DeliveryTime == DateTime.MinValue ? "" : message.DeliveryTime.ToString("yyyy-MM-dd HH:mm"),
                Att = message.Attachments.Count > 0,
                entry = entry,
                contactInfoData = data as ContactInfoData,
                appointmentInfoData = data as AppointmentInfoData,
                taskInfoData = data as TaskInfoData,
                noteInfoData = data as NoteInfoData,
            };
        }

        private static string Addresses(MapiMessage message, MapiRecipientType type)
        {
            // The display name is used when present, otherwise the address, and entries are joined
            // with "; ". A recipient named "N" and one with only the address "E" give "N; E". Bcc
            // recipients are never listed here.
            return string.Join("; ", message.Recipients.Where(r => r.RecipientType == type).Select(r => string.IsNullOrEmpty(r.DisplayName) ? r.EmailAddress : r.DisplayName));
        }

        private MapiMessage ReadItem(string fileName, out object data)
        {
            data = null;
            try
            {
                // The item is the first child of the root, and its local name picks the kind. Any
                // failure from here on, such as malformed XML, an empty root, or a missing entry
                // or attachment, ends in the catch.
                XElement item = XDocument.Parse(ReadText(fileName)).Root.Elements().First();
                switch (item.Name.LocalName)
                {
                    case "contact":
                        ContactInfoData contact = Fill(new ContactInfoData(), item);
                        data = contact;
                        return ToContact(contact);
                    case "appointment":
                        AppointmentInfoData appointment = Fill(new AppointmentInfoData(), item);
                        data = appointment;
                        return ToCalendar(appointment);
                    case "task":
                        TaskInfoData task = Fill(new TaskInfoData(), item);
                        data = task;
                        return ToTask(task);
                    case "note":
                        NoteInfoData note = Fill(new NoteInfoData(), item);
                        data = note;
                        return ToNote(note);
                    default:
                        // Any kind other than the four above is read as mail.
                        return ToMail(item);
                }
            }
            catch (Exception)
            {
                // The whole item becomes an empty message with data null, even when only one
                // attachment failed.
                return new MapiMessage();
            }
        }

        private string ReadText(string fileName)
        {
            // Entry names use forward slashes, and Windows accepts either separator in the
            // combined path.
            string path = Path.Combine(tempPath, fileName);
            if (File.Exists(path))
            {
                return File.ReadAllText(path);
            }
            // The entry is read directly from the archive and decoded as UTF-8.
            return System.Text.Encoding.UTF8.GetString(ReadEntry(fileName));
        }

        private byte[] ReadEntry(string fileName)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The whole entry is held in memory.
                archive.ExtractFile(fileName, stream);
                return stream.ToArray();
            }
        }

        private MapiMessage ToMail(XElement email)
        {
            MapiMessage message = new MapiMessage();
            message.Subject = Value(email, "OPFMessageCopySubject");
            message.Body = Value(email, "OPFMessageCopyBody");
            message.BodyHtml = Value(email, "OPFMessageCopyHTMLBody");
            // The sender element wins, and the first From address is used otherwise. Only the
            // first child address of either is taken.
            XElement sender = Address(email, "OPFMessageCopySenderAddress") ?? Address(email, "OPFMessageCopyFromAddresses");
            if (sender != null)
            {
                message.SenderName = (string)sender.Attribute("OPFContactEmailAddressName");
                message.SenderEmailAddress = (string)sender.Attribute("OPFContactEmailAddressAddress");
            }
            AddRecipients(message, email, "OPFMessageCopyToAddresses", MapiRecipientType.MAPI_TO);
            AddRecipients(message, email, "OPFMessageCopyCCAddresses", MapiRecipientType.MAPI_CC);
            AddRecipients(message, email, "OPFMessageCopyBCCAddresses", MapiRecipientType.MAPI_BCC);
            foreach (XElement attachment in email.Elements("OPFMessageCopyAttachmentList").Elements())
            {
                string url = (string)attachment.Attribute("OPFAttachmentURL");
                // An attachment without a URL is added with zero bytes. The URL is an archive
                // entry name, read straight from the archive even when the item itself was
                // extracted.
                message.Attachments.Add((string)attachment.Attribute("OPFAttachmentName"), url == null ? new byte[0] : ReadEntry(url));
            }
            // The sent time is used only when the received element is absent. A received time that
            // is present but unparseable gives DateTime.MinValue.
            message.DeliveryTime = Date(Value(email, "OPFMessageCopyReceivedTime") ?? Value(email, "OPFMessageCopySentTime"));
            return message;
        }

        private static MapiContact ToContact(ContactInfoData data)
        {
            MapiContact contact = new MapiContact();
            contact.Subject = data.OPFContactCopyDisplayName;
            // The plain notes win whenever their element exists, even when it is empty.
            contact.Body = data.OPFContactCopyNotesPlain ?? data.OPFContactCopyNotes;
            contact.NameInfo.DisplayName = data.OPFContactCopyDisplayName;
            contact.NameInfo.GivenName = data.OPFContactCopyFirstName;
            contact.NameInfo.MiddleName = data.OPFContactCopyMiddleName;
            contact.NameInfo.Surname = data.OPFContactCopyLastName;
            contact.NameInfo.Nickname = data.OPFContactCopyNickName;
            contact.ProfessionalInfo.CompanyName = data.OPFContactCopyBusinessCompany;
            contact.ProfessionalInfo.DepartmentName = data.OPFContactCopyBusinessDepartment;
            contact.ProfessionalInfo.OfficeLocation = data.OPFContactCopyBusinessOffice;
            contact.ProfessionalInfo.Title = data.OPFContactCopyBusinessTitle;
            contact.PersonalInfo.PersonalHomePage = data.OPFContactCopyHomeWebPage;
            contact.PersonalInfo.BusinessHomePage = data.OPFContactCopyBusinessHomePage;
            contact.PersonalInfo.SpouseName = data.OPFContactCopySpousesName;
            contact.PersonalInfo.Children = data.OPFContactCopyChildren;
            SetAddress(contact.PhysicalAddresses.HomeAddress, data.OPFContactCopyHomeStreetAddress, data.OPFContactCopyHomeCity, data.OPFContactCopyHomeState, data.OPFContactCopyHomeZip, data.OPFContactCopyHomeCountry);
            SetAddress(contact.PhysicalAddresses.WorkAddress, data.OPFContactCopyBusinessStreetAddress, data.OPFContactCopyBusinessCity, data.OPFContactCopyBusinessState, data.OPFContactCopyBusinessZip, data.OPFContactCopyBusinessCountry);
            SetAddress(contact.PhysicalAddresses.OtherAddress, data.OPFContactCopyOtherStreetAddress, data.OPFContactCopyOtherCity, data.OPFContactCopyOtherState, data.OPFContactCopyOtherZip, data.OPFContactCopyOtherCountry);
            // The full list wins over the default address. With neither, the contact gets no
            // email.
            List<OLMEmailAddress> emails = data.OPFContactCopyEmailAddressList ?? data.OPFContactCopyDefaultEmailAddress ?? new List<OLMEmailAddress>();
            MapiContactElectronicAddress[] slots = { contact.ElectronicAddresses.Email1, contact.ElectronicAddresses.Email2, contact.ElectronicAddresses.Email3 };
            // At most three addresses fit. With five, only the first three are copied.
            for (int i = 0; i < slots.Length && i < emails.Count; i++)
            {
                slots[i].EmailAddress = emails[i].OPFContactEmailAddressAddress;
                slots[i].DisplayName = emails[i].OPFContactEmailAddressName ?? data.OPFContactCopyDisplayName;
            }
            contact.ElectronicAddresses.HomeFax.FaxNumber = data.OPFContactCopyHomeFax;
            contact.ElectronicAddresses.BusinessFax.FaxNumber = data.OPFContactCopyBusinessFax;
            contact.Telephones.AssistantTelephoneNumber = data.OPFContactCopyAssistantPhone;
            contact.Telephones.BusinessTelephoneNumber = data.OPFContactCopyBusinessPhone;
            contact.Telephones.Business2TelephoneNumber = data.OPFContactCopyBusinessPhone2;
            contact.Telephones.HomeTelephoneNumber = data.OPFContactCopyHomePhone;
            contact.Telephones.Home2TelephoneNumber = data.OPFContactCopyHomePhone2;
            contact.Telephones.MobileTelephoneNumber = data.OPFContactCopyCellPhone;
            contact.Telephones.OtherTelephoneNumber = data.OPFContactCopyOtherPhone;
            contact.Telephones.PagerTelephoneNumber = data.OPFContactCopyPager;
            contact.Telephones.RadioTelephoneNumber = data.OPFContactCopyRadioPhone;
            contact.Telephones.PrimaryTelephoneNumber = data.OPFContactMainPhone;
            return contact;
        }

        private static void SetAddress(MapiContactPhysicalAddress address, string street, string city, string state, string zip, string country)
        {
            address.Street = street;
            address.City = city;
            address.StateOrProvince = state;
            address.PostalCode = zip;
            address.Country = country;
            // Empty parts are skipped: street "S", city "C", no state, zip "Z" and country "K"
            // give "S, C, Z, K".
            address.Address = string.Join(", ", new[] { street, city, state, zip, country }.Where(part => !string.IsNullOrEmpty(part)));
        }

        private static MapiCalendar ToCalendar(AppointmentInfoData data)
        {
            MapiCalendar calendar = new MapiCalendar();
            calendar.Subject = data.OPFCalendarEventCopySummary;
            calendar.Location = data.OPFCalendarEventCopyLocation;
            calendar.StartDate = Date(data.OPFCalendarEventCopyStartTime);
            calendar.EndDate = Date(data.OPFCalendarEventCopyEndTime);
            return calendar;
        }

        private static MapiTask ToTask(TaskInfoData data)
        {
            MapiTask task = new MapiTask();
            task.Subject = data.OPFTaskCopyName;
            task.Body = data.OPFTaskCopyNotePlain ?? data.OPFTaskCopyNote;
            task.DueDate = Date(data.OPFTaskCopyDueDateTime);
            return task;
        }

        private static MapiNote ToNote(NoteInfoData data)
        {
            MapiNote note = new MapiNote();
            note.Subject = data.OPFNoteCopyTitle;
            note.Body = data.OPFNoteCopyText;
            note.DeliveryTime = Date(data.OPFNoteCopyModDate ?? data.OPFNoteCopyCreationDate);
            return note;
        }

        private static DateTime Date(string value)
        {
            DateTime date;
            // Parsing uses the current culture. Null or unparseable text gives DateTime.MinValue,
            // which the list shows as an empty date.
            return DateTime.TryParse(value, out date) ? date : DateTime.MinValue;
        }

        private static string Value(XElement item, string name)
        {
            XElement element = item.Element(name);
            // A missing element gives null, but an empty one gives empty text. The ?? fallbacks
            // above depend on this difference.
            return element == null ? null : element.Value;
        }

        private static XElement Address(XElement item, string name)
        {
            // The children of all matching elements are searched in document order. The result is
            // null when there are none.
            return item.Elements(name).Elements().FirstOrDefault();
        }

        private static void AddRecipients(MapiMessage message, XElement email, string name, MapiRecipientType type)
        {
            foreach (XElement address in email.Elements(name).Elements())
            {
                message.Recipients.Add((string)address.Attribute("OPFContactEmailAddressAddress"), (string)address.Attribute("OPFContactEmailAddressName"), type);
            }
        }

        /// <summary>
        /// Each child element fills the property of its name: text for a string, one
        /// OLMEmailAddress per child element for an address list.
        /// </summary>
        private static T Fill<T>(T data, XElement item)
        {
            foreach (XElement element in item.Elements())
            {
                // The lookup is by exact, case-sensitive name among public instance properties.
                // Elements without a matching property are skipped, and a repeated element
                // overwrites the earlier value.
                PropertyInfo property = typeof(T).GetProperty(element.Name.LocalName);
                if (property == null)
                {
                    continue;
                }
                // Properties of any other type are never filled.
                if (property.PropertyType == typeof(string))
                {
                    // Value joins all text inside the element, including the text of its
                    // descendants.
                    property.SetValue(data, element.Value);
                }
                else if (property.PropertyType == typeof(List<OLMEmailAddress>))
                {
                    property.SetValue(data, element.Elements().Select(address => new OLMEmailAddress
                    {
                        OPFContactEmailAddressAddress = (string)address.Attribute("OPFContactEmailAddressAddress"),
                        OPFContactEmailAddressName = (string)address.Attribute("OPFContactEmailAddressName"),
                    }).ToList());
                }
            }
            return data;
        }
    }
}
