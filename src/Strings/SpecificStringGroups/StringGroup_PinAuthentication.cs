namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PinAuthentication group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PinAuthentication : StringGroupBase
    {
        private string _errorMaximumPukTries;
        private string _errorMaximumTries;
        private string _errorNoAAKeyInserted;
        private string _errorNoKeyInserted;
        private string _errorPinNotCorrect;
        private string _errorPukNotCorrect;
        private string _tryAgain;

        public StringGroup_PinAuthentication()
        {
            GetDefaultValues(typeof(StringGroup_PinAuthentication));
        }

        [DefaultValue("Error maximum puk tries")]
        public string ErrorMaximumPukTries
        {
            get { return _errorMaximumPukTries; }
            set { _errorMaximumPukTries = value; Changed("ErrorMaximumPukTries"); }
        }

        [DefaultValue("Error maximum tries")]
        public string ErrorMaximumTries
        {
            get { return _errorMaximumTries; }
            set { _errorMaximumTries = value; Changed("ErrorMaximumTries"); }
        }

        [DefaultValue("Error no AA key inserted")]
        public string ErrorNoAAKeyInserted
        {
            get { return _errorNoAAKeyInserted; }
            set { _errorNoAAKeyInserted = value; Changed("ErrorNoAAKeyInserted"); }
        }

        [DefaultValue("Error no key inserted")]
        public string ErrorNoKeyInserted
        {
            get { return _errorNoKeyInserted; }
            set { _errorNoKeyInserted = value; Changed("ErrorNoKeyInserted"); }
        }

        [DefaultValue("Error pin not correct")]
        public string ErrorPinNotCorrect
        {
            get { return _errorPinNotCorrect; }
            set { _errorPinNotCorrect = value; Changed("ErrorPinNotCorrect"); }
        }

        [DefaultValue("Error puk not correct")]
        public string ErrorPukNotCorrect
        {
            get { return _errorPukNotCorrect; }
            set { _errorPukNotCorrect = value; Changed("ErrorPukNotCorrect"); }
        }

        [DefaultValue("Try again")]
        public string TryAgain
        {
            get { return _tryAgain; }
            set { _tryAgain = value; Changed("TryAgain"); }
        }
    }
}
