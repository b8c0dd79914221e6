namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the TimeZone group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_TimeZone : StringGroupBase
    {
        private string _noTimeZoneSelected;

        public StringGroup_TimeZone()
        {
            GetDefaultValues(typeof(StringGroup_TimeZone));
        }

        [DefaultValue("No time zone selected")]
        public string NoTimeZoneSelected
        {
            get { return _noTimeZoneSelected; }
            set { _noTimeZoneSelected = value; Changed("NoTimeZoneSelected"); }
        }
    }
}
