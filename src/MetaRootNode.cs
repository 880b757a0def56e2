/*
 * Holds one key/value string pair; both stay null until assigned.
 */
namespace BRAROVO
{
    public class MetaRootNode
    {
        public string key { get; set; } = null;
        public string value { get; set; } = null;
    }

}
