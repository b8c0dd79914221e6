namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the InstallationCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_InstallationCard : StringGroupBase
    {
        private string _active;
        private string _installation;
        private string _installationRightsCannotUpdatedModifiedByOtherPerson;
        private string _name;
        private string _notes;
        private string _reseller;
        private string _resellerEmail;
        private string _resellerMobile;
        private string _resellerMobilePrefix;

        public StringGroup_InstallationCard()
        {
            GetDefaultValues(typeof(StringGroup_InstallationCard));
        }

        [DefaultValue("Active")]
        public string Active
        {
            get { return _active; }
            set { _active = value; Changed("Active"); }
        }

        [DefaultValue("Installation")]
        public string Installation
        {
            get { return _installation; }
            set { _installation = value; Changed("Installation"); }
        }

        [DefaultValue("Installation rights cannot updated modified by other person")]
        public string InstallationRightsCannotUpdatedModifiedByOtherPerson
        {
            get { return _installationRightsCannotUpdatedModifiedByOtherPerson; }
            set { _installationRightsCannotUpdatedModifiedByOtherPerson = value; Changed("InstallationRightsCannotUpdatedModifiedByOtherPerson"); }
        }

        [DefaultValue("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; Changed("Name"); }
        }

        [DefaultValue("Notes")]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; Changed("Notes"); }
        }

        [DefaultValue("Reseller")]
        public string Reseller
        {
            get { return _reseller; }
            set { _reseller = value; Changed("Reseller"); }
        }

        [DefaultValue("Reseller email")]
        public string ResellerEmail
        {
            get { return _resellerEmail; }
            set { _resellerEmail = value; Changed("ResellerEmail"); }
        }

        [DefaultValue("Reseller mobile")]
        public string ResellerMobile
        {
            get { return _resellerMobile; }
            set { _resellerMobile = value; Changed("ResellerMobile"); }
        }

        [DefaultValue("Reseller mobile prefix")]
        public string ResellerMobilePrefix
        {
            get { return _resellerMobilePrefix; }
            set { _resellerMobilePrefix = value; Changed("ResellerMobilePrefix"); }
        }
    }
}
