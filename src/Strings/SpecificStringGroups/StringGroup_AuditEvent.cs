namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AuditEvent group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AuditEvent : StringGroupBase
    {
        private string _title;

        public StringGroup_AuditEvent()
        {
            GetDefaultValues(typeof(StringGroup_AuditEvent));
        }

        [DefaultValue("Title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; Changed("Title"); }
        }
    }
}
