/*
 * Holds one contact's details as a plain mutable record: each public property reads and writes one
 * private backing field, with no validation, conversion or side effect. Six properties hold lists
 * of OLMEmailAddress, and every other property, including dates, flags and custom slots, is a
 * string kept exactly as assigned. No constructor sets anything, so every member starts null, and
 * a reader must treat null as not yet filled. Properties can be set and read in any order and any
 * number of times, and the last assignment wins.
 */
using System.Collections.Generic;

namespace BRAROVO
{
    /// <summary>
    /// Nothing here enforces a relation between fields, such as display name matching first and
    /// last name, so a caller that needs fields to agree must set each one itself. Equals and
    /// GetHashCode are not overridden, so two instances holding identical values still compare
    /// unequal, because the comparison is by reference.
    /// </summary>
    public class ContactInfoData
    {
        /// <summary>
        /// This field has no access modifier, so C# makes it private, like the fields that say so.
        /// It starts as null, not as an empty list, so callers must check for null before
        /// enumerating it.
        /// </summary>
        List<OLMEmailAddress> defaultEmailAddress;

        public List<OLMEmailAddress> OPFContactCopyDefaultEmailAddress
        {
            get { return this.defaultEmailAddress; }
            // The setter stores the caller's list reference, not a copy. An Add or Remove made
            // later through either reference is seen by both, and assigning null empties the
            // property again.
            set { this.defaultEmailAddress = value; }
        }

        /// <summary>
        /// This list uses the same element type, OLMEmailAddress, as the email lists, even though
        /// the property name says IM. The type does not tell an IM entry apart from an email entry.
        /// </summary>
        List<OLMEmailAddress> defaultIMAddress;

       public  List<OLMEmailAddress> OPFContactCopyDefaultIMAddress
        {
            get { return this.defaultIMAddress; }
            set { this.defaultIMAddress = value; }
        }

        /// <summary>
        /// This field and the two numbered ones after it are three separate lists. Filling one
        /// leaves the other two null, and nothing in this class merges, orders or de-duplicates
        /// their entries.
        /// </summary>
        List<OLMEmailAddress> emailAddressList;

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList
        {
            get { return this.emailAddressList; }
            set { this.emailAddressList = value; }
        }

        /// <summary>
        /// Independent of the unnumbered list above and of list 2: each getter returns only its own
        /// backing field.
        /// </summary>
        List<OLMEmailAddress> emailAddressList1;

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList1
        {
            get { return this.emailAddressList1; }
            set { this.emailAddressList1 = value; }
        }

        /// <summary>
        /// The third separate email list. A caller that wants every address must read all three and
        /// handle any that are null.
        /// </summary>
        List<OLMEmailAddress> emailAddressList2;

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList2
        {
            get { return this.emailAddressList2; }
            set { this.emailAddressList2 = value; }
        }

        /// <summary>
        /// This is separate from the default IM list above. Setting one does not fill or change the
        /// other, so they can disagree or both be null.
        /// </summary>
        List<OLMEmailAddress> imAddressList;
       public List<OLMEmailAddress> OPFContactCopyIMAddressList
        {
            get { return this.imAddressList; }
            set { this.imAddressList = value; }
        }


      /// <summary>
      /// Dates and times here are strings. The setter does no parsing or format check, so any text,
      /// including an empty string, is stored as given, and turning it into a date is left to
      /// whoever reads the property.
      /// </summary>
      string dueDateTime;

        public string OPFContactCopyDueDateTime
        {
            get { return this.dueDateTime; }
            set { this.dueDateTime = value; }
        }

      /// <summary>
      /// Start and due values are not compared. A start string that sorts or parses later than the
      /// due string is accepted unchanged.
      /// </summary>
      private  string startDateTime;

        public string OPFContactCopyStartDateTime
        {
            get { return this.startDateTime; }
            set { this.startDateTime = value; }
        }

      /// <summary>
      /// Stored as free text like the other dates; no calendar rules are applied.
      /// </summary>
      private  string anniversary;

        public string OPFContactCopyAnniversary
        {
            get { return this.anniversary; }
            set { this.anniversary = value; }
        }

      /// <summary>
      /// Phone numbers in this class are raw strings: no digits are stripped, no formatting is
      /// applied and no length is checked. The same number entered two ways is stored as two
      /// different values.
      /// </summary>
      private  string assistantPhone;

        public string OPFContactCopyAssistantPhone
        {
            get { return this.assistantPhone; }
            set { this.assistantPhone = value; }
        }

       private string astrologySign;

        public string OPFContactCopyAstrologySign
        {
            get { return this.astrologySign; }
            set { this.astrologySign = value; }
        }

       private string bloodType;

        public string OPFContactCopyBloodType
        {
            get { return this.bloodType; }
            set { this.bloodType = value; }
        }

       /// <summary>
       /// Fax numbers follow the same raw-string rule as the phone fields.
       /// </summary>
       private string businessFax;
        public string OPFContactCopyBusinessFax
        {
            get { return this.businessFax; }
            set { this.businessFax = value; }
        }

       private string businessHomePage;

        public string OPFContactCopyBusinessHomePage
        {
            get { return this.businessHomePage; }
            set { this.businessHomePage = value; }
        }

       private string businessPhone2;

        public string OPFContactCopyBusinessPhone2
        {
            get { return this.businessPhone2; }
            set { this.businessPhone2 = value; }
        }

       /// <summary>
       /// Permission-like values are strings, not booleans. "true", "True", "1" and an empty string
       /// are all different stored values, and any meaning given to them comes from outside this
       /// class.
       /// </summary>
       private string canDelete;

        public string OPFContactCanDelete
        {
            get { return this.canDelete; }
            set { this.canDelete = value; }
        }

       /// <summary>
       /// Set independently of the delete value above, so any combination of the two can be stored.
       /// </summary>
       private string canEdit;

        public string OPFContactCanEdit
        {
            get { return this.canEdit; }
            set { this.canEdit = value; }
        }

       /// <summary>
       /// Age is stored, not computed. Changing the birthday below does not update it, so the two
       /// can disagree unless the caller sets both.
       /// </summary>
       private string age;

        public string OPFContactCopyAge
        {
            get { return this.age; }
            set { this.age = value; }
        }

      private  string birthday;

        public string OPFContactCopyBirthday
        {
            get { return this.birthday; }
            set { this.birthday = value; }
        }

      /// <summary>
      /// This starts the business address group. City, country, state, street and ZIP are separate
      /// strings with no check that they form a complete or consistent address.
      /// </summary>
      private  string businessCity;

        public string OPFContactCopyBusinessCity
        {
            get { return this.businessCity; }
            set { this.businessCity = value; }
        }

     private   string businessCompany;

        public string OPFContactCopyBusinessCompany
        {
            get { return this.businessCompany; }
            set { this.businessCompany = value; }
        }


     /// <summary>
     /// This is separate from the numbered second business phone above and from the main phone near
     /// the end.
     /// </summary>
     private   string businessPhone;

        public string OPFContactCopyBusinessPhone
        {
            get { return this.businessPhone; }
            set { this.businessPhone = value; }
        }

     private   string cellPhone;

        public string OPFContactCopyCellPhone
        {
            get { return this.cellPhone; }
            set { this.cellPhone = value; }
        }

     private   string businessCountry;

        public string OPFContactCopyBusinessCountry
        {
            get { return this.businessCountry; }
            set { this.businessCountry = value; }
        }

     private   string businessDepartment;

        public string OPFContactCopyBusinessDepartment
        {
            get { return this.businessDepartment; }
            set { this.businessDepartment = value; }
        }

      private  string businessOffice;

        public string OPFContactCopyBusinessOffice
        {
            get { return this.businessOffice; }
            set { this.businessOffice = value; }
        }

    private    string businessState;

        public string OPFContactCopyBusinessState
        {
            get { return this.businessState; }
            set { this.businessState = value; }
        }

     private   string businessStreetAddress;

        public string OPFContactCopyBusinessStreetAddress
        {
            get { return this.businessStreetAddress; }
            set { this.businessStreetAddress = value; }
        }

        /// <summary>
        /// This is separate from the general title field near the end. Setting one leaves the other
        /// unchanged.
        /// </summary>
        private string businessTitle;

        public string OPFContactCopyBusinessTitle
        {
            get { return this.businessTitle; }
            set { this.businessTitle = value; }
        }

    private    string businessZip;

        public string OPFContactCopyBusinessZip
        {
            get { return this.businessZip; }
            set { this.businessZip = value; }
        }

     /// <summary>
     /// The image is held as a single string, and its content or encoding is not checked or changed
     /// here.
     /// </summary>
     private   string contactImage;

        public string OPFContactCopyContactImage
        {
            get { return this.contactImage; }
            set { this.contactImage = value; }
        }

      /// <summary>
      /// This is not built from the first, middle or last name fields, so it keeps whatever was
      /// last assigned, even after those parts change.
      /// </summary>
      private  string displayName;

        public string OPFContactCopyDisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

      private  string firstName;

        public string OPFContactCopyFirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

      private  string lastName;

        public string OPFContactCopyLastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

      private  string modDate;

        public string OPFContactCopyModDate
        {
            get { return this.modDate; }
            set { this.modDate = value; }
        }

      /// <summary>
      /// Two separate note fields follow. Setting this one does not update the plain-text one, so
      /// they match only if a caller writes both.
      /// </summary>
      private  string notes;

        public string OPFContactCopyNotes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }

        private string notesPlain;
        public string OPFContactCopyNotesPlain
        {
            get { return this.notesPlain; }
            set { this.notesPlain = value; }
        }

      /// <summary>
      /// Despite the "Get" in the property name, this property has a setter as well as a getter.
      /// </summary>
      private  string flagStatus;

        public string OPFContactGetFlagStatus
        {
            get { return this.flagStatus; }
            set { this.flagStatus = value; }
        }

     /// <summary>
     /// This is a string, not a boolean. It is not tied to the furigana field below, and either can
     /// be set without the other.
     /// </summary>
     private   string isJapaneseContact;

        public string OPFContactIsJapaneseContact
        {
            get { return this.isJapaneseContact; }
            set { this.isJapaneseContact = value; }
        }

    private    string contactType;

        public string OPFContactType
        {
            get { return this.contactType; }
            set { this.contactType = value; }
        }

        /// <summary>
        /// Home address parts, like the business ones, are stored one by one with no consistency
        /// check.
        /// </summary>
        private string homeCity;

        public string OPFContactCopyHomeCity
        {
            get { return this.homeCity; }
            set { this.homeCity = value; }
        }

     private   string homeCountry;

        public string OPFContactCopyHomeCountry
        {
            get { return this.homeCountry; }
            set { this.homeCountry = value; }
        }

     private   string homeState;

        public string OPFContactCopyHomeState
        {
            get { return this.homeState; }
            set { this.homeState = value; }
        }

      private  string homeStreetAddress;

        public string OPFContactCopyHomeStreetAddress
        {
            get { return this.homeStreetAddress; }
            set { this.homeStreetAddress = value; }
        }

      private  string homeZip;

        public string OPFContactCopyHomeZip
        {
            get { return this.homeZip; }
            set { this.homeZip = value; }
        }

      private  string children;

        public string OPFContactCopyChildren
        {
            get { return this.children; }
            set { this.children = value; }
        }

      /// <summary>
      /// The five numbered custom data slots here are separate from the CustomData5 to CustomData8
      /// properties near the end. In particular, Custom5Data and CustomData5 use two different
      /// backing fields, so writing one never shows up in the other.
      /// </summary>
      private  string custom1Data;

        public string OPFContactCopyCustom1Data
        {
            get { return this.custom1Data; }
            set { this.custom1Data = value; }
        }

      private  string custom2Data;

        public string OPFContactCopyCustom2Data
        {
            get { return this.custom2Data; }
            set { this.custom2Data = value; }
        }

      private  string custom3Data;

        public string OPFContactCopyCustom3Data
        {
            get { return this.custom3Data; }
            set { this.custom3Data = value; }
        }

      private  string custom4Data;

        public string OPFContactCopyCustom4Data
        {
            get { return this.custom4Data; }
            set { this.custom4Data = value; }
        }


      private  string custom5Data;

        public string OPFContactCopyCustom5Data
        {
            get { return this.custom5Data; }
            set { this.custom5Data = value; }
        }

      /// <summary>
      /// The three custom dates are unparsed strings, like the other date fields.
      /// </summary>
      private  string customDate1;

        public string OPFContactCopyCustomDate1
        {
            get { return this.customDate1; }
            set { this.customDate1 = value; }
        }

     private   string customDate2;

        public string OPFContactCopyCustomDate2
        {
            get { return this.customDate2; }
            set { this.customDate2 = value; }
        }

     private   string customDate3;

        public string OPFContactCopyCustomDate3
        {
            get { return this.customDate3; }
            set { this.customDate3 = value; }
        }

     /// <summary>
     /// The four custom phone slots are raw strings, like the named phone fields.
     /// </summary>
     private   string customPhone1;

        public string OPFContactCopyCustomPhone1
        {
            get { return this.customPhone1; }
            set { this.customPhone1 = value; }
        }

     private   string customPhone2;

        public string OPFContactCopyCustomPhone2
        {
            get { return this.customPhone2; }
            set { this.customPhone2 = value; }
        }

      private  string customPhone3;

        public string OPFContactCopyCustomPhone3
        {
            get { return this.customPhone3; }
            set { this.customPhone3 = value; }
        }

      private  string customPhone4;

        public string OPFContactCopyCustomPhone4
        {
            get { return this.customPhone4; }
            set { this.customPhone4 = value; }
        }

      /// <summary>
      /// This is stored on its own and does not check against the children field above.
      /// </summary>
      private  string furiganaChildrensNames;

        public string OPFContactCopyFuriganaChildrensNames
        {
            get { return this.furiganaChildrensNames; }
            set { this.furiganaChildrensNames = value; }
        }

      private  string homeFax;

        public string OPFContactCopyHomeFax
        {
            get { return this.homeFax; }
            set { this.homeFax = value; }
        }
      /// <summary>
      /// Home phone and the second home phone below are separate fields. Neither one falls back to
      /// the other when empty.
      /// </summary>
      private  string homePhone;

        public string OPFContactCopyHomePhone
        {
            get { return this.homePhone; }
            set { this.homePhone = value; }
        }

     private   string homePhone2;

        public string OPFContactCopyHomePhone2
        {
            get { return this.homePhone2; }
            set { this.homePhone2 = value; }
        }

     private   string homeWebPage;

        public string OPFContactCopyHomeWebPage
        {
            get { return this.homeWebPage; }
            set { this.homeWebPage = value; }
        }

     private   string interests;

        public string OPFContactCopyInterests
        {
            get { return this.interests; }
            set { this.interests = value; }
        }

     private   string middleName;

        public string OPFContactCopyMiddleName
        {
            get { return this.middleName; }
            set { this.middleName = value; }
        }

     private   string nickName;

        public string OPFContactCopyNickName
        {
            get { return this.nickName; }
            set { this.nickName = value; }
        }

     /// <summary>
     /// This starts the third address group, "other". Its parts are separate from the home and
     /// business groups and are stored as given.
     /// </summary>
     private   string otherCity;

        public string OPFContactCopyOtherCity
        {
            get { return this.otherCity; }
            set { this.otherCity = value; }
        }

     private   string otherCountry;

        public string OPFContactCopyOtherCountry
        {
            get { return this.otherCountry; }
            set { this.otherCountry = value; }
        }

      private  string otherFax;

        public string OPFContactCopyOtherFax
        {
            get { return this.otherFax; }
            set { this.otherFax = value; }
        }

      private  string otherPhone;

        public string OPFContactCopyOtherPhone
        {
            get { return this.otherPhone; }
            set { this.otherPhone = value; }
        }

      private  string otherState;

        public string OPFContactCopyOtherState
        {
            get { return this.otherState; }
            set { this.otherState = value; }
        }

      private  string otherStreetAddress;

        public string OPFContactCopyOtherStreetAddress
        {
            get { return this.otherStreetAddress; }
            set { this.otherStreetAddress = value; }
        }

      private  string otherZip;

        public string OPFContactCopyOtherZip
        {
            get { return this.otherZip; }
            set { this.otherZip = value; }
        }

       /// <summary>
       /// Pager and radio phone are more raw-string numbers with no normalization.
       /// </summary>
       private string pager;

        public string OPFContactCopyPager
        {
            get { return this.pager; }
            set { this.pager = value; }
        }

     private   string radioPhone;

        public string OPFContactCopyRadioPhone
        {
            get { return this.radioPhone; }
            set { this.radioPhone = value; }
        }

     /// <summary>
     /// Despite the "Set" in the property name, this property has a getter as well as a setter.
     /// </summary>
     private   string nameSuffix;

        public string OPFContactCopySetNameSuffix
        {
            get { return this.nameSuffix; }
            set { this.nameSuffix = value; }
        }

      private  string spousesName;

        public string OPFContactCopySpousesName
        {
            get { return this.spousesName; }
            set { this.spousesName = value; }
        }

      /// <summary>
      /// This is separate from the business title above. A caller that wants one title must choose
      /// which field to read.
      /// </summary>
      private  string title;

        public string OPFContactCopyTitle
        {
            get { return this.title; }
            set { this.title = value; }
        }

      /// <summary>
      /// This backing field is separate from custom5Data above, even though the two names use the
      /// same words in a different order.
      /// </summary>
      private  string customData5;

        public string OPFContactCustomData5
        {
            get { return this.customData5; }
            set { this.customData5 = value; }
        }

       private string customData6;

        public string OPFContactCustomData6
        {
            get { return this.customData6; }
            set { this.customData6 = value; }
        }

     /// <summary>
     /// CustomData7 and CustomData8 have no numbered counterparts in the earlier custom set. They
     /// are plain string slots with no meaning attached here.
     /// </summary>
     private   string customData7;

        public string OPFContactCustomData7
        {
            get { return this.customData7; }
            set { this.customData7 = value; }
        }

     private   string customData8;

        public string OPFContactCustomData8
        {
            get { return this.customData8; }
            set { this.customData8 = value; }
        }

   /// <summary>
   /// The main phone is held separately from the business, home, cell and other phones. It is not
   /// filled from any of them, so it stays null unless set directly.
   /// </summary>
   private     string mainPhone;

        public string OPFContactMainPhone
        {
            get { return this.mainPhone; }
            set { this.mainPhone = value; }
        }
    }
}
