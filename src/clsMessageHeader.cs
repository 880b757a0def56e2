/*
 * Carries one listed item's header fields as strings and flags, its SevenZip archive entry, and
 * slots for contact, appointment, task and note data.
 */
using System;
using SevenZip;

namespace BRAROVO
{
    /// <summary>
    /// 클래스(메일)
    /// </summary>
    public class clsMessageHeader
    {
        public int no { get; set; } = 0;
        public string szTYPE { get; set; } = null;
        public string cPath { get; set; } = null;
        public Boolean Att { get; set; } = false;
        public Boolean Mail { get; set; } = false;
        public string szFrom { get; set; } = null;
        public string szTo { get; set; } = null;
        public string szCc { get; set; } = null;
        public string szSubject { get; set; } = null;
        /// <summary>
        /// The date stays a string here, so any sorting or parsing of it is left to other code.
        /// </summary>
        public string szDate { get; set; } = null;
        public Boolean isRead { get; set; } = false;
        public ArchiveFileInfo entry { get; set; } = null;
        /// <summary>
        /// Nothing in this class stops more than one of these four data slots being set at once.
        /// </summary>
        public ContactInfoData contactInfoData { set; get; } = null;
        public AppointmentInfoData appointmentInfoData { set; get; } = null;
        public TaskInfoData taskInfoData { set; get; } = null;
        public NoteInfoData noteInfoData { set; get; } = null;
    }
}
