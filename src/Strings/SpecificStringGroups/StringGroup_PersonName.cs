namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PersonName group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PersonName : StringGroupBase
    {
        private string _firstname;
        private string _middleName;
        private string _suffix;
        private string _surname;
        private string _title;

        public StringGroup_PersonName()
        {
            GetDefaultValues(typeof(StringGroup_PersonName));
        }

        [DefaultValue("Firstname")]
        public string Firstname
        {
            get { return _firstname; }
            set { _firstname = value; Changed("Firstname"); }
        }

        [DefaultValue("Middle name")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; Changed("MiddleName"); }
        }

        [DefaultValue("Suffix")]
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; Changed("Suffix"); }
        }

        [DefaultValue("Surname")]
        public string Surname
        {
            get { return _surname; }
            set { _surname = value; Changed("Surname"); }
        }

        [DefaultValue("Title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; Changed("Title"); }
        }
    }
}
