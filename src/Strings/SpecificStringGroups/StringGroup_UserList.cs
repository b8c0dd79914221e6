namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the UserList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_UserList : StringGroupBase
    {
        private string _user;

        public StringGroup_UserList()
        {
            GetDefaultValues(typeof(StringGroup_UserList));
        }

        [DefaultValue("User")]
        public string User
        {
            get { return _user; }
            set { _user = value; Changed("User"); }
        }
    }
}
