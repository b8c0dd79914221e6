namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Address group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Address : StringGroupBase
    {
        private string _address1;
        private string _address2;
        private string _city;
        private string _country;
        private string _state;
        private string _zipCode;

        public StringGroup_Address()
        {
            GetDefaultValues(typeof(StringGroup_Address));
        }

        [DefaultValue("Address 1")]
        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; Changed("Address1"); }
        }

        [DefaultValue("Address 2")]
        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; Changed("Address2"); }
        }

        [DefaultValue("City")]
        public string City
        {
            get { return _city; }
            set { _city = value; Changed("City"); }
        }

        [DefaultValue("Country")]
        public string Country
        {
            get { return _country; }
            set { _country = value; Changed("Country"); }
        }

        [DefaultValue("State")]
        public string State
        {
            get { return _state; }
            set { _state = value; Changed("State"); }
        }

        [DefaultValue("Zip code")]
        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; Changed("ZipCode"); }
        }
    }
}
