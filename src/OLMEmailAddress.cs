namespace BRAROVO
{
    /// <summary>
    /// One address of a contact's address list, named after the attributes of the archive's
    /// address element.
    /// </summary>
    public class OLMEmailAddress
    {
        public string OPFContactEmailAddressAddress { get; set; } = null;
        public string OPFContactEmailAddressName { get; set; } = null;
    }
}
