namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the SystemCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_SystemCard : StringGroupBase
    {
        private string _brandingCode;
        private string _calculatingSystemStatistics;
        private string _creationInfo;
        private string _image;
        private string _lockings_Ignore;
        private string _lockings_Lock;
        private string _maxNumberOfCLIQGoCylinders;
        private string _notes;
        private string _project;
        private string _refreshCustomerDataFailed;
        private string _systemTimeZone;

        public StringGroup_SystemCard()
        {
            GetDefaultValues(typeof(StringGroup_SystemCard));
        }

        [DefaultValue("Branding code")]
        public string BrandingCode
        {
            get { return _brandingCode; }
            set { _brandingCode = value; Changed("BrandingCode"); }
        }

        [DefaultValue("Calculating system statistics")]
        public string CalculatingSystemStatistics
        {
            get { return _calculatingSystemStatistics; }
            set { _calculatingSystemStatistics = value; Changed("CalculatingSystemStatistics"); }
        }

        [DefaultValue("Creation info")]
        public string CreationInfo
        {
            get { return _creationInfo; }
            set { _creationInfo = value; Changed("CreationInfo"); }
        }

        [DefaultValue("Image")]
        public string Image
        {
            get { return _image; }
            set { _image = value; Changed("Image"); }
        }

        [DefaultValue("Lockings ignore")]
        public string Lockings_Ignore
        {
            get { return _lockings_Ignore; }
            set { _lockings_Ignore = value; Changed("Lockings_Ignore"); }
        }

        [DefaultValue("Lockings lock")]
        public string Lockings_Lock
        {
            get { return _lockings_Lock; }
            set { _lockings_Lock = value; Changed("Lockings_Lock"); }
        }

        [DefaultValue("Max number of CLIQ go cylinders")]
        public string MaxNumberOfCLIQGoCylinders
        {
            get { return _maxNumberOfCLIQGoCylinders; }
            set { _maxNumberOfCLIQGoCylinders = value; Changed("MaxNumberOfCLIQGoCylinders"); }
        }

        [DefaultValue("Notes")]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; Changed("Notes"); }
        }

        [DefaultValue("Project")]
        public string Project
        {
            get { return _project; }
            set { _project = value; Changed("Project"); }
        }

        [DefaultValue("Refresh customer data failed")]
        public string RefreshCustomerDataFailed
        {
            get { return _refreshCustomerDataFailed; }
            set { _refreshCustomerDataFailed = value; Changed("RefreshCustomerDataFailed"); }
        }

        [DefaultValue("System time zone")]
        public string SystemTimeZone
        {
            get { return _systemTimeZone; }
            set { _systemTimeZone = value; Changed("SystemTimeZone"); }
        }
    }
}
