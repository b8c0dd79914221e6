namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the UserCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_UserCard : StringGroupBase
    {
        private string _administrator;
        private string _image;
        private string _language;
        private string _masterAdminTool;
        private string _normalUser;
        private string _notes;
        private string _superUser;
        private string _userActive;
        private string _userWithoutKey;

        public StringGroup_UserCard()
        {
            GetDefaultValues(typeof(StringGroup_UserCard));
        }

        [DefaultValue("Administrator")]
        public string Administrator
        {
            get { return _administrator; }
            set { _administrator = value; Changed("Administrator"); }
        }

        [DefaultValue("Image")]
        public string Image
        {
            get { return _image; }
            set { _image = value; Changed("Image"); }
        }

        [DefaultValue("Language")]
        public string Language
        {
            get { return _language; }
            set { _language = value; Changed("Language"); }
        }

        [DefaultValue("Master admin tool")]
        public string MasterAdminTool
        {
            get { return _masterAdminTool; }
            set { _masterAdminTool = value; Changed("MasterAdminTool"); }
        }

        [DefaultValue("Normal user")]
        public string NormalUser
        {
            get { return _normalUser; }
            set { _normalUser = value; Changed("NormalUser"); }
        }

        [DefaultValue("Notes")]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; Changed("Notes"); }
        }

        [DefaultValue("Super user")]
        public string SuperUser
        {
            get { return _superUser; }
            set { _superUser = value; Changed("SuperUser"); }
        }

        [DefaultValue("User active")]
        public string UserActive
        {
            get { return _userActive; }
            set { _userActive = value; Changed("UserActive"); }
        }

        [DefaultValue("User without key")]
        public string UserWithoutKey
        {
            get { return _userWithoutKey; }
            set { _userWithoutKey = value; Changed("UserWithoutKey"); }
        }
    }
}
