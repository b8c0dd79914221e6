namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the CustomUnits group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_CustomUnits : StringGroupBase
    {
        private string _minutes;
        private string _records;
        private string _seconds;
        private string _tasks;
        private string _volts;

        public StringGroup_CustomUnits()
        {
            GetDefaultValues(typeof(StringGroup_CustomUnits));
        }

        [DefaultValue("Minutes")]
        public string Minutes
        {
            get { return _minutes; }
            set { _minutes = value; Changed("Minutes"); }
        }

        [DefaultValue("Records")]
        public string Records
        {
            get { return _records; }
            set { _records = value; Changed("Records"); }
        }

        [DefaultValue("Seconds")]
        public string Seconds
        {
            get { return _seconds; }
            set { _seconds = value; Changed("Seconds"); }
        }

        [DefaultValue("Tasks")]
        public string Tasks
        {
            get { return _tasks; }
            set { _tasks = value; Changed("Tasks"); }
        }

        [DefaultValue("Volts")]
        public string Volts
        {
            get { return _volts; }
            set { _volts = value; Changed("Volts"); }
        }
    }
}
