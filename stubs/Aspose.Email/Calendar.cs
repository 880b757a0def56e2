// Stand-in for Aspose.Email.Calendar (paid library, not used): the one save format the code names.
namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat
    {
        Ics
    }
}
