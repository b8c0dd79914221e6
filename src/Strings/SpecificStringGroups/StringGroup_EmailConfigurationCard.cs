namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the EmailConfigurationCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_EmailConfigurationCard : StringGroupBase
    {
        private string _cannotSavedModifiedByOtherPerson;

        public StringGroup_EmailConfigurationCard()
        {
            GetDefaultValues(typeof(StringGroup_EmailConfigurationCard));
        }

        [DefaultValue("Cannot saved modified by other person")]
        public string CannotSavedModifiedByOtherPerson
        {
            get { return _cannotSavedModifiedByOtherPerson; }
            set { _cannotSavedModifiedByOtherPerson = value; Changed("CannotSavedModifiedByOtherPerson"); }
        }
    }
}
