namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the About group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_About : StringGroupBase
    {
        private string _version;

        public StringGroup_About()
        {
            GetDefaultValues(typeof(StringGroup_About));
        }

        [DefaultValue("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; Changed("Version"); }
        }
    }
}
