namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ContactInformation group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ContactInformation : StringGroupBase
    {
        private string _contactInformationEmpty;

        public StringGroup_ContactInformation()
        {
            GetDefaultValues(typeof(StringGroup_ContactInformation));
        }

        [DefaultValue("Contact information empty")]
        public string ContactInformationEmpty
        {
            get { return _contactInformationEmpty; }
            set { _contactInformationEmpty = value; Changed("ContactInformationEmpty"); }
        }
    }
}
