namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the DCSSettings group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_DCSSettings : StringGroupBase
    {
        private string _cannotSavedModifiedByOtherPerson;

        public StringGroup_DCSSettings()
        {
            GetDefaultValues(typeof(StringGroup_DCSSettings));
        }

        [DefaultValue("Cannot saved modified by other person")]
        public string CannotSavedModifiedByOtherPerson
        {
            get { return _cannotSavedModifiedByOtherPerson; }
            set { _cannotSavedModifiedByOtherPerson = value; Changed("CannotSavedModifiedByOtherPerson"); }
        }
    }
}
