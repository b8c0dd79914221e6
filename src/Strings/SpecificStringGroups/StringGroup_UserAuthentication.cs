namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the UserAuthentication group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_UserAuthentication : StringGroupBase
    {
        private string _userStateAuthenticated;
        private string _userStateAuthenticating;
        private string _userStateNotAuthenticated;

        public StringGroup_UserAuthentication()
        {
            GetDefaultValues(typeof(StringGroup_UserAuthentication));
        }

        [DefaultValue("User state authenticated")]
        public string UserStateAuthenticated
        {
            get { return _userStateAuthenticated; }
            set { _userStateAuthenticated = value; Changed("UserStateAuthenticated"); }
        }

        [DefaultValue("User state authenticating")]
        public string UserStateAuthenticating
        {
            get { return _userStateAuthenticating; }
            set { _userStateAuthenticating = value; Changed("UserStateAuthenticating"); }
        }

        [DefaultValue("User state not authenticated")]
        public string UserStateNotAuthenticated
        {
            get { return _userStateNotAuthenticated; }
            set { _userStateNotAuthenticated = value; Changed("UserStateNotAuthenticated"); }
        }
    }
}
