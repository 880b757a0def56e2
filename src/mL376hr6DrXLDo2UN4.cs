using System.Runtime.CompilerServices;
namespace BRAROVO
{
	#region AppointmentInfoData Class
	/// <summary>
	/// Holds one calendar event's details as raw text. No property parses, trims or checks its
	/// value, so whatever text the reader stored is exactly what callers get back.
	/// </summary>
	public class AppointmentInfoData
	{
		#region Properties
		private string invitationsHaveBeenSent;
		public string InvitationsHaveBeenSent
		{
			// NoInlining keeps every accessor in this file a separate call that the JIT will not
			// fold into its caller. Treat it as part of the pattern when adding properties.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return invitationsHaveBeenSent; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { invitationsHaveBeenSent = value; }
		}
		private string allowNewTimeProposal;
		public string OPFCalendarEventAllowNewTimeProposal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return allowNewTimeProposal; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { allowNewTimeProposal = value; }
		}
		private string dismissTime;
		public string OPFCalendarEventCopyDismissTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return dismissTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { dismissTime = value; }
		}
		private string endTime;
		public string OPFCalendarEventCopyEndTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return endTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { endTime = value; }
		}
		private string endTimeZone;
		public string OPFCalendarEventCopyEndTimeZone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return endTimeZone; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { endTimeZone = value; }
		}
		private string freeBusyStatus;
		public string OPFCalendarEventCopyFreeBusyStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return freeBusyStatus; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { freeBusyStatus = value; }
		}
		private string modDate;
		public string OPFCalendarEventCopyModDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return modDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { modDate = value; }
		}
		/// <summary>
		/// The delta and the absolute reminder time further down are separate fields. Setting one
		/// never updates the other, so they can disagree.
		/// </summary>
		private string reminderDelta;
		public string OPFCalendarEventCopyReminderDelta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return reminderDelta; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { reminderDelta = value; }
		}
		/// <summary>
		/// Start and end times are stored independently. Nothing here requires the end to come
		/// after the start or the two to share a format.
		/// </summary>
		private string startTime;
		public string OPFCalendarEventCopyStartTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { startTime = value; }
		}
		private string reminderTime;
		public string OPFCalendarEventCopyReminderTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return reminderTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { reminderTime = value; }
		}
		private string summary;
		public string OPFCalendarEventCopySummary
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return summary; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { summary = value; }
		}
		private string travelTime;
		public string OPFCalendarEventCopyTravelTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return travelTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { travelTime = value; }
		}
		private string uuid;
		public string OPFCalendarEventCopyUUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return uuid; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { uuid = value; }
		}
		private string acceptStatus;
		public string OPFCalendarEventGetAcceptStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return acceptStatus; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { acceptStatus = value; }
		}
		/// <summary>
		/// The default flags, zone names and ICS zone data are separate fields. Nothing keeps them
		/// consistent with each other or with the start and end times.
		/// </summary>
		private string endTimeZoneSetToDefault;
		public string OPFCalendarEventGetEndTimeZoneSetToDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return endTimeZoneSetToDefault; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { endTimeZoneSetToDefault = value; }
		}
		private string hasReminder;
		public string OPFCalendarEventGetHasReminder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return hasReminder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { hasReminder = value; }
		}
		/// <summary>
		/// Yes/no flags such as this one are strings too, so any text is accepted. Nothing here
		/// maps them to bool.
		/// </summary>
		private string isAllDayEvent;
		public string OPFCalendarEventGetIsAllDayEvent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isAllDayEvent; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isAllDayEvent = value; }
		}
		private string isPrivate;
		public string OPFCalendarEventGetIsPrivate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isPrivate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isPrivate = value; }
		}
		private string startTimeZoneICSData;
		public string OPFCalendarEventGetStartTimeZoneICSData
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startTimeZoneICSData; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { startTimeZoneICSData = value; }
		}
		private string startTimeZoneSetToDefault;
		public string OPFCalendarEventGetStartTimeZoneSetToDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startTimeZoneSetToDefault; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { startTimeZoneSetToDefault = value; }
		}
		private string isRecurring;
		public string OPFCalendarEventIsRecurring
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isRecurring; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isRecurring = value; }
		}
		/// <summary>
		/// Despite the Set in its name, this is an ordinary read/write property like the Get and
		/// Copy ones around it.
		/// </summary>
		private string isOwner;
		public string OPFCalendarEventSetIsOwner
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isOwner; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isOwner = value; }
		}
		private string location;
		public string OPFCalendarEventCopyLocation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return location; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { location = value; }
		}
		private string startTimeZone;
		public string OPFCalendarEventCopyStartTimeZone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startTimeZone; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { startTimeZone = value; }
		}
		private string originalReminderTime;
		public string OPFCalendarEventCopyOriginalReminderTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return originalReminderTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { originalReminderTime = value; }
		}
		/// <summary>
		/// The recurrence is kept as a single text value and is passed along unparsed.
		/// </summary>
		private string recurrence;
		public string OPFCalendarEventCopyRecurrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return recurrence; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { recurrence = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Leaves every field unassigned, so each property reads null until it is set. Callers must
		/// treat null and empty text as distinct unless they check for both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppointmentInfoData()
		{
		}
		#endregion
	}
	#endregion
	#region TaskInfoData Class
	/// <summary>
	/// Holds one task's details as raw text, with the same all-null starting state and lack of
	/// validation as the appointment holder.
	/// </summary>
	public class TaskInfoData
	{
		#region Properties
		private string reminderTime;
		public string OPFTaskCopyReminderTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return reminderTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { reminderTime = value; }
		}
		private string completedDateTime;
		public string OPFTaskCopyCompletedDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return completedDateTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { completedDateTime = value; }
		}
		private string modDate;
		public string OPFTaskCopyModDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return modDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { modDate = value; }
		}
		private string name;
		public string OPFTaskCopyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return name; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { name = value; }
		}
		private string note;
		public string OPFTaskCopyNote
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return note; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { note = value; }
		}
		/// <summary>
		/// The plain note and the note above are independent fields. Assigning one leaves the other
		/// unchanged, so keeping them in step is up to the caller.
		/// </summary>
		private string notePlain;
		public string OPFTaskCopyNotePlain
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return notePlain; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { notePlain = value; }
		}
		private string priority;
		/// <summary>
		/// The priority stays text. Nothing limits it to a fixed set of values.
		/// </summary>
		public string OPFTaskGetPriority
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return priority; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { priority = value; }
		}
		private string dueDateTime;
		public string OPFTaskCopyDueDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return dueDateTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { dueDateTime = value; }
		}
		#endregion
		#region Constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TaskInfoData()
		{
		}
		#endregion
	}
	#endregion
	#region NoteInfoData Class
	/// <summary>
	/// Holds one note's dates, text and title as raw strings. The creation and modification dates
	/// are not checked against each other.
	/// </summary>
	public class NoteInfoData
	{
		#region Properties
		private string creationDate;
		public string OPFNoteCopyCreationDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return creationDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { creationDate = value; }
		}
		private string modDate;
		public string OPFNoteCopyModDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return modDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { modDate = value; }
		}
		private string text;
		public string OPFNoteCopyText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return text; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { text = value; }
		}
		private string title;
		public string OPFNoteCopyTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return title; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { title = value; }
		}
		#endregion
		#region Constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoteInfoData()
		{
		}
		#endregion
	}
	#endregion
}
