namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PublishRequests group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PublishRequests : StringGroupBase
    {
        private string _failed;
        private string _pending;
        private string _processing;
        private string _published;
        private string _unknown;

        public StringGroup_PublishRequests()
        {
            GetDefaultValues(typeof(StringGroup_PublishRequests));
        }

        [DefaultValue("Failed")]
        public string Failed
        {
            get { return _failed; }
            set { _failed = value; Changed("Failed"); }
        }

        [DefaultValue("Pending")]
        public string Pending
        {
            get { return _pending; }
            set { _pending = value; Changed("Pending"); }
        }

        [DefaultValue("Processing")]
        public string Processing
        {
            get { return _processing; }
            set { _processing = value; Changed("Processing"); }
        }

        [DefaultValue("Published")]
        public string Published
        {
            get { return _published; }
            set { _published = value; Changed("Published"); }
        }

        [DefaultValue("Unknown")]
        public string Unknown
        {
            get { return _unknown; }
            set { _unknown = value; Changed("Unknown"); }
        }
    }
}
