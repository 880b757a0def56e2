/*
 * Holds the field values of appointments, tasks and notes, one class for each, all as plain
 * strings. Each property reads and writes a private string field. Nothing is parsed, checked or
 * converted, so dates, time zones, flags and priority stay exactly as the caller stored them. Each
 * field is null until it is set. The three classes do not refer to each other or share state, so
 * properties can be read and written in any order.
 */
namespace BRAROVO
{
	#region AppointmentInfoData Class
	/// <summary>
	/// Flag-like values such as the reminder, all-day and private markers are strings here, so any
	/// reader must decide what text counts as true.
	/// </summary>
	public class AppointmentInfoData
	{
		#region Properties
		private string invitationsHaveBeenSent;
		public string InvitationsHaveBeenSent
		{
			get { return invitationsHaveBeenSent; }
			set { invitationsHaveBeenSent = value; }
		}
		private string allowNewTimeProposal;
		/// <summary>
		/// The public name differs from the backing field name, and callers only ever see the
		/// public name.
		/// </summary>
		public string OPFCalendarEventAllowNewTimeProposal
		{
			get { return allowNewTimeProposal; }
			set { allowNewTimeProposal = value; }
		}
		private string dismissTime;
		public string OPFCalendarEventCopyDismissTime
		{
			get { return dismissTime; }
			set { dismissTime = value; }
		}
		private string endTime;
		public string OPFCalendarEventCopyEndTime
		{
			get { return endTime; }
			set { endTime = value; }
		}
		private string endTimeZone;
		public string OPFCalendarEventCopyEndTimeZone
		{
			get { return endTimeZone; }
			set { endTimeZone = value; }
		}
		private string freeBusyStatus;
		public string OPFCalendarEventCopyFreeBusyStatus
		{
			get { return freeBusyStatus; }
			set { freeBusyStatus = value; }
		}
		private string modDate;
		public string OPFCalendarEventCopyModDate
		{
			get { return modDate; }
			set { modDate = value; }
		}
		private string reminderDelta;
		public string OPFCalendarEventCopyReminderDelta
		{
			get { return reminderDelta; }
			set { reminderDelta = value; }
		}
		private string startTime;
		public string OPFCalendarEventCopyStartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}
		private string reminderTime;
		public string OPFCalendarEventCopyReminderTime
		{
			get { return reminderTime; }
			set { reminderTime = value; }
		}
		private string summary;
		public string OPFCalendarEventCopySummary
		{
			get { return summary; }
			set { summary = value; }
		}
		private string travelTime;
		public string OPFCalendarEventCopyTravelTime
		{
			get { return travelTime; }
			set { travelTime = value; }
		}
		private string uuid;
		public string OPFCalendarEventCopyUUID
		{
			get { return uuid; }
			set { uuid = value; }
		}
		private string acceptStatus;
		/// <summary>
		/// Get or Set in a property name does not limit it; each one can still be both read and
		/// written.
		/// </summary>
		public string OPFCalendarEventGetAcceptStatus
		{
			get { return acceptStatus; }
			set { acceptStatus = value; }
		}
		private string endTimeZoneSetToDefault;
		public string OPFCalendarEventGetEndTimeZoneSetToDefault
		{
			get { return endTimeZoneSetToDefault; }
			set { endTimeZoneSetToDefault = value; }
		}
		private string hasReminder;
		public string OPFCalendarEventGetHasReminder
		{
			get { return hasReminder; }
			set { hasReminder = value; }
		}
		private string isAllDayEvent;
		public string OPFCalendarEventGetIsAllDayEvent
		{
			get { return isAllDayEvent; }
			set { isAllDayEvent = value; }
		}
		private string isPrivate;
		public string OPFCalendarEventGetIsPrivate
		{
			get { return isPrivate; }
			set { isPrivate = value; }
		}
		/// <summary>
		/// The time zone ICS data is kept as one undivided string, with no parsing or format check.
		/// </summary>
		private string startTimeZoneICSData;
		public string OPFCalendarEventGetStartTimeZoneICSData
		{
			get { return startTimeZoneICSData; }
			set { startTimeZoneICSData = value; }
		}
		private string startTimeZoneSetToDefault;
		public string OPFCalendarEventGetStartTimeZoneSetToDefault
		{
			get { return startTimeZoneSetToDefault; }
			set { startTimeZoneSetToDefault = value; }
		}
		private string isRecurring;
		public string OPFCalendarEventIsRecurring
		{
			get { return isRecurring; }
			set { isRecurring = value; }
		}
		private string isOwner;
		public string OPFCalendarEventSetIsOwner
		{
			get { return isOwner; }
			set { isOwner = value; }
		}
		private string location;
		public string OPFCalendarEventCopyLocation
		{
			get { return location; }
			set { location = value; }
		}
		private string startTimeZone;
		public string OPFCalendarEventCopyStartTimeZone
		{
			get { return startTimeZone; }
			set { startTimeZone = value; }
		}
		/// <summary>
		/// This is stored apart from OPFCalendarEventCopyReminderTime, and nothing here links the
		/// two, so setting one leaves the other unchanged.
		/// </summary>
		private string originalReminderTime;
		public string OPFCalendarEventCopyOriginalReminderTime
		{
			get { return originalReminderTime; }
			set { originalReminderTime = value; }
		}
		private string recurrence;
		/// <summary>
		/// Nothing keeps this value consistent with OPFCalendarEventIsRecurring. Either one can be
		/// set without the other.
		/// </summary>
		public string OPFCalendarEventCopyRecurrence
		{
			get { return recurrence; }
			set { recurrence = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Sets nothing, so all 26 appointment fields start as null.
		/// </summary>
		public AppointmentInfoData()
		{
		}
		#endregion
	}
	#endregion
	#region TaskInfoData Class
	/// <summary>
	/// Priority is a string, so comparing it as text orders values character by character: "10"
	/// sorts before "9".
	/// </summary>
	public class TaskInfoData
	{
		#region Properties
		private string reminderTime;
		public string OPFTaskCopyReminderTime
		{
			get { return reminderTime; }
			set { reminderTime = value; }
		}
		private string completedDateTime;
		public string OPFTaskCopyCompletedDateTime
		{
			get { return completedDateTime; }
			set { completedDateTime = value; }
		}
		private string modDate;
		public string OPFTaskCopyModDate
		{
			get { return modDate; }
			set { modDate = value; }
		}
		private string name;
		public string OPFTaskCopyName
		{
			get { return name; }
			set { name = value; }
		}
		private string note;
		public string OPFTaskCopyNote
		{
			get { return note; }
			set { note = value; }
		}
		/// <summary>
		/// The note and its plain form are independent fields, so setting one does not fill in or
		/// clear the other.
		/// </summary>
		private string notePlain;
		public string OPFTaskCopyNotePlain
		{
			get { return notePlain; }
			set { notePlain = value; }
		}
		private string priority;
		public string OPFTaskGetPriority
		{
			get { return priority; }
			set { priority = value; }
		}
		private string dueDateTime;
		public string OPFTaskCopyDueDateTime
		{
			get { return dueDateTime; }
			set { dueDateTime = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Sets nothing, so all eight task fields start as null.
		/// </summary>
		public TaskInfoData()
		{
		}
		#endregion
	}
	#endregion
	#region NoteInfoData Class
	/// <summary>
	/// Four independent string fields, with no check that the modification date is not earlier than
	/// the creation date.
	/// </summary>
	public class NoteInfoData
	{
		#region Properties
		/// <summary>
		/// Comparing these date strings orders them as text, which matches time order only if the
		/// stored format happens to sort that way.
		/// </summary>
		private string creationDate;
		public string OPFNoteCopyCreationDate
		{
			get { return creationDate; }
			set { creationDate = value; }
		}
		private string modDate;
		public string OPFNoteCopyModDate
		{
			get { return modDate; }
			set { modDate = value; }
		}
		private string text;
		public string OPFNoteCopyText
		{
			get { return text; }
			set { text = value; }
		}
		private string title;
		public string OPFNoteCopyTitle
		{
			get { return title; }
			set { title = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Sets nothing, so all four note fields start as null.
		/// </summary>
		public NoteInfoData()
		{
		}
		#endregion
	}
	#endregion
}
