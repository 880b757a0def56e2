/*
 * Holds an export option's text, description and check flag, initially unset.
 */
namespace BRAROVO
{
    public class ExportDataOption
    {
        public string ExportOption { get; set; } = null;
        public string ExportDesc { get; set; } = null;
        public bool exportcheck { get; set; } = false;
    }
}
