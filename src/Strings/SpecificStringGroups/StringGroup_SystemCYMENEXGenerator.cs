namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the SystemCYMENEXGenerator group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_SystemCYMENEXGenerator : StringGroupBase
    {
        private string _cannotSavedModifiedByOtherPerson;
        private string _error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter;

        public StringGroup_SystemCYMENEXGenerator()
        {
            GetDefaultValues(typeof(StringGroup_SystemCYMENEXGenerator));
        }

        [DefaultValue("Cannot saved modified by other person")]
        public string CannotSavedModifiedByOtherPerson
        {
            get { return _cannotSavedModifiedByOtherPerson; }
            set { _cannotSavedModifiedByOtherPerson = value; Changed("CannotSavedModifiedByOtherPerson"); }
        }

        [DefaultValue("Error current counter must be equal or greater than starting counter")]
        public string Error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter
        {
            get { return _error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter; }
            set { _error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter = value; Changed("Error_CurrentCounterMustBeEqualOrGreaterThanStartingCounter"); }
        }
    }
}
