namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the DownloaderCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_DownloaderCard : StringGroupBase
    {
        private string _active;
        private string _name;
        private string _notesTabTitle;
        private string _versionMajor;
        private string _versionMinor;
        private string _versionStamp;

        public StringGroup_DownloaderCard()
        {
            GetDefaultValues(typeof(StringGroup_DownloaderCard));
        }

        [DefaultValue("Active")]
        public string Active
        {
            get { return _active; }
            set { _active = value; Changed("Active"); }
        }

        [DefaultValue("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; Changed("Name"); }
        }

        [DefaultValue("Notes tab title")]
        public string NotesTabTitle
        {
            get { return _notesTabTitle; }
            set { _notesTabTitle = value; Changed("NotesTabTitle"); }
        }

        [DefaultValue("Version major")]
        public string VersionMajor
        {
            get { return _versionMajor; }
            set { _versionMajor = value; Changed("VersionMajor"); }
        }

        [DefaultValue("Version minor")]
        public string VersionMinor
        {
            get { return _versionMinor; }
            set { _versionMinor = value; Changed("VersionMinor"); }
        }

        [DefaultValue("Version stamp")]
        public string VersionStamp
        {
            get { return _versionStamp; }
            set { _versionStamp = value; Changed("VersionStamp"); }
        }
    }
}
