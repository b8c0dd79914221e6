namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Types group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Types : StringGroupBase
    {
        private string _contactInformationItemType_Custom;
        private string _contactInformationItemType_Email;
        private string _contactInformationItemType_Fax;
        private string _contactInformationItemType_MainEmail;
        private string _contactInformationItemType_MobilePhone;
        private string _contactInformationItemType_Phone;
        private string _contactInformationItemType_WebPage;
        private string _cylinderCreationPlace_Factory;
        private string _cylinderCreationPlace_Locally;
        private string _unknown;

        public StringGroup_Types()
        {
            GetDefaultValues(typeof(StringGroup_Types));
        }

        [DefaultValue("Contact information item type custom")]
        public string ContactInformationItemType_Custom
        {
            get { return _contactInformationItemType_Custom; }
            set { _contactInformationItemType_Custom = value; Changed("ContactInformationItemType_Custom"); }
        }

        [DefaultValue("Contact information item type email")]
        public string ContactInformationItemType_Email
        {
            get { return _contactInformationItemType_Email; }
            set { _contactInformationItemType_Email = value; Changed("ContactInformationItemType_Email"); }
        }

        [DefaultValue("Contact information item type fax")]
        public string ContactInformationItemType_Fax
        {
            get { return _contactInformationItemType_Fax; }
            set { _contactInformationItemType_Fax = value; Changed("ContactInformationItemType_Fax"); }
        }

        [DefaultValue("Contact information item type main email")]
        public string ContactInformationItemType_MainEmail
        {
            get { return _contactInformationItemType_MainEmail; }
            set { _contactInformationItemType_MainEmail = value; Changed("ContactInformationItemType_MainEmail"); }
        }

        [DefaultValue("Contact information item type mobile phone")]
        public string ContactInformationItemType_MobilePhone
        {
            get { return _contactInformationItemType_MobilePhone; }
            set { _contactInformationItemType_MobilePhone = value; Changed("ContactInformationItemType_MobilePhone"); }
        }

        [DefaultValue("Contact information item type phone")]
        public string ContactInformationItemType_Phone
        {
            get { return _contactInformationItemType_Phone; }
            set { _contactInformationItemType_Phone = value; Changed("ContactInformationItemType_Phone"); }
        }

        [DefaultValue("Contact information item type web page")]
        public string ContactInformationItemType_WebPage
        {
            get { return _contactInformationItemType_WebPage; }
            set { _contactInformationItemType_WebPage = value; Changed("ContactInformationItemType_WebPage"); }
        }

        [DefaultValue("Cylinder creation place factory")]
        public string CylinderCreationPlace_Factory
        {
            get { return _cylinderCreationPlace_Factory; }
            set { _cylinderCreationPlace_Factory = value; Changed("CylinderCreationPlace_Factory"); }
        }

        [DefaultValue("Cylinder creation place locally")]
        public string CylinderCreationPlace_Locally
        {
            get { return _cylinderCreationPlace_Locally; }
            set { _cylinderCreationPlace_Locally = value; Changed("CylinderCreationPlace_Locally"); }
        }

        [DefaultValue("Unknown")]
        public string Unknown
        {
            get { return _unknown; }
            set { _unknown = value; Changed("Unknown"); }
        }
    }
}
