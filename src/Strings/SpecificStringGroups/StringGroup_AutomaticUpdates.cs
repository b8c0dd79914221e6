namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AutomaticUpdates group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AutomaticUpdates : StringGroupBase
    {
        private string _versionNotUpToDate;
        private string _versionNotUpToDate1;
        private string _versionRequired;
        private string _versionURLMessage;

        public StringGroup_AutomaticUpdates()
        {
            GetDefaultValues(typeof(StringGroup_AutomaticUpdates));
        }

        [DefaultValue("Version not up to date")]
        public string VersionNotUpToDate
        {
            get { return _versionNotUpToDate; }
            set { _versionNotUpToDate = value; Changed("VersionNotUpToDate"); }
        }

        [DefaultValue("Version not up to date 1")]
        public string VersionNotUpToDate1
        {
            get { return _versionNotUpToDate1; }
            set { _versionNotUpToDate1 = value; Changed("VersionNotUpToDate1"); }
        }

        [DefaultValue("Version required: {0}")]
        public string VersionRequired
        {
            get { return _versionRequired; }
            set { _versionRequired = value; Changed("VersionRequired"); }
        }

        [DefaultValue("Version URL message")]
        public string VersionURLMessage
        {
            get { return _versionURLMessage; }
            set { _versionURLMessage = value; Changed("VersionURLMessage"); }
        }
    }
}
