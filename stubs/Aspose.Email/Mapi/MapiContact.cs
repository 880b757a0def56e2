// Stand-in for Aspose.Email.Mapi's contact (paid library, not used): the property groups the code
// reads (never null) and Save as vCard 3.0 text.
using System.Linq;

namespace Aspose.Email.Mapi
{
    public enum ContactSaveFormat
    {
        VCard
    }

    public class MapiContactNamePropertySet
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Initials { get; set; }
        public string Nickname { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Title { get; set; }
        public string Assistant { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string PersonalHomePage { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
        public string Children { get; set; }
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string PostOfficeBox { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email2 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email3 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; } = new MapiContactElectronicAddress();
    }

    public class MapiContactTelephonePropertySet
    {
        public string AssistantTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string DefaultTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
    }

    public class MapiContact : MapiMessage
    {
        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();

        public MapiContact()
        {
            MessageClass = "IPM.Contact";
        }

        public void Save(string path, ContactSaveFormat format)
        {
            MapiContactNamePropertySet n = NameInfo;
            string fn = !string.IsNullOrEmpty(n.DisplayName) ? n.DisplayName
                : string.Join(" ", new[] { n.GivenName, n.MiddleName, n.Surname }.Where(s => !string.IsNullOrEmpty(s)));
            var t = new MapiTextWriter("VCARD");
            t.Line("VERSION", "3.0", false);
            t.Line("FN", string.IsNullOrEmpty(fn) ? Subject ?? "" : fn);
            t.Line("N", Parts(n.Surname, n.GivenName, n.MiddleName, "", ""), false);
            t.Line("NICKNAME", n.Nickname);
            t.Line("ORG", Parts(ProfessionalInfo.CompanyName, ProfessionalInfo.DepartmentName).TrimEnd(';'), false);
            t.Line("TITLE", ProfessionalInfo.Title);
            t.Line("ROLE", ProfessionalInfo.Profession);
            foreach (MapiContactElectronicAddress e in new[] { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 })
                t.Line("EMAIL;TYPE=INTERNET", e.EmailAddress);
            MapiContactTelephonePropertySet p = Telephones;
            t.Line("TEL;TYPE=WORK,VOICE", p.BusinessTelephoneNumber);
            t.Line("TEL;TYPE=WORK,VOICE", p.Business2TelephoneNumber);
            t.Line("TEL;TYPE=HOME,VOICE", p.HomeTelephoneNumber);
            t.Line("TEL;TYPE=HOME,VOICE", p.Home2TelephoneNumber);
            t.Line("TEL;TYPE=CELL", p.MobileTelephoneNumber);
            t.Line("TEL;TYPE=CAR", p.CarTelephoneNumber);
            t.Line("TEL;TYPE=PAGER", p.PagerTelephoneNumber);
            t.Line("TEL;TYPE=ISDN", p.IsdnNumber);
            t.Line("TEL;TYPE=PREF", p.PrimaryTelephoneNumber);
            t.Line("TEL;TYPE=WORK,PREF", p.CompanyMainTelephoneNumber);
            t.Line("TEL", p.OtherTelephoneNumber);
            t.Line("TEL;TYPE=HOME,FAX", ElectronicAddresses.HomeFax.FaxNumber);
            t.Line("TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber);
            Address(t, "HOME", PhysicalAddresses.HomeAddress);
            Address(t, "WORK", PhysicalAddresses.WorkAddress);
            Address(t, "POSTAL", PhysicalAddresses.OtherAddress);
            t.Line("URL", PersonalInfo.PersonalHomePage);
            t.Line("URL;TYPE=WORK", PersonalInfo.BusinessHomePage);
            t.Line("NOTE", Body);
            t.Save(path);
        }

        private static string Parts(params string[] values) => string.Join(";", values.Select(v => MapiTextWriter.Escape(v ?? "")));

        private static void Address(MapiTextWriter t, string type, MapiContactPhysicalAddress address)
        {
            string value = Parts(address.PostOfficeBox, "", address.Street ?? address.Address, address.City, address.StateOrProvince, address.PostalCode, address.Country ?? address.CountryCode);
            if (value.Trim(';').Length > 0)
                t.Line("ADR;TYPE=" + type, value, false);
        }
    }
}
