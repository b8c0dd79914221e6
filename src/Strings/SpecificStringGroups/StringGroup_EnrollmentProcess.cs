namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the EnrollmentProcess group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_EnrollmentProcess : StringGroupBase
    {
        private string _requestCertificate;
        private string _start;
        private string _success;

        public StringGroup_EnrollmentProcess()
        {
            GetDefaultValues(typeof(StringGroup_EnrollmentProcess));
        }

        [DefaultValue("Request certificate")]
        public string RequestCertificate
        {
            get { return _requestCertificate; }
            set { _requestCertificate = value; Changed("RequestCertificate"); }
        }

        [DefaultValue("Start")]
        public string Start
        {
            get { return _start; }
            set { _start = value; Changed("Start"); }
        }

        [DefaultValue("Success")]
        public string Success
        {
            get { return _success; }
            set { _success = value; Changed("Success"); }
        }
    }
}
