namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Dates group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Dates : StringGroupBase
    {
        private string _at;

        public StringGroup_Dates()
        {
            GetDefaultValues(typeof(StringGroup_Dates));
        }

        [DefaultValue("At")]
        public string At
        {
            get { return _at; }
            set { _at = value; Changed("At"); }
        }
    }
}
