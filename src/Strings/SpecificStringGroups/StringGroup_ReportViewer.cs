namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ReportViewer group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ReportViewer : StringGroupBase
    {
        private string _activationCode;
        private string _email;
        private string _mobilePhone;
        private string _name;
        private string _welcomeMessage;

        public StringGroup_ReportViewer()
        {
            GetDefaultValues(typeof(StringGroup_ReportViewer));
        }

        [DefaultValue("Activation code")]
        public string ActivationCode
        {
            get { return _activationCode; }
            set { _activationCode = value; Changed("ActivationCode"); }
        }

        [DefaultValue("Email")]
        public string Email
        {
            get { return _email; }
            set { _email = value; Changed("Email"); }
        }

        [DefaultValue("Mobile phone")]
        public string MobilePhone
        {
            get { return _mobilePhone; }
            set { _mobilePhone = value; Changed("MobilePhone"); }
        }

        [DefaultValue("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; Changed("Name"); }
        }

        [DefaultValue("Welcome message")]
        public string WelcomeMessage
        {
            get { return _welcomeMessage; }
            set { _welcomeMessage = value; Changed("WelcomeMessage"); }
        }
    }
}
