namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Functionality group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Functionality : StringGroupBase
    {
        private string _customer;
        private string _maxCylAllowed;

        public StringGroup_Functionality()
        {
            GetDefaultValues(typeof(StringGroup_Functionality));
        }

        [DefaultValue("Customer")]
        public string Customer
        {
            get { return _customer; }
            set { _customer = value; Changed("Customer"); }
        }

        [DefaultValue("Max cyl allowed")]
        public string MaxCylAllowed
        {
            get { return _maxCylAllowed; }
            set { _maxCylAllowed = value; Changed("MaxCylAllowed"); }
        }
    }
}
