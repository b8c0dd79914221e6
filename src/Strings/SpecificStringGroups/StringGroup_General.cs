namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the General group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_General : StringGroupBase
    {
        private string _broken;
        private string _lost;
        private string _type;
        private string _unknown;

        public StringGroup_General()
        {
            GetDefaultValues(typeof(StringGroup_General));
        }

        [DefaultValue("Broken")]
        public string Broken
        {
            get { return _broken; }
            set { _broken = value; Changed("Broken"); }
        }

        [DefaultValue("Lost")]
        public string Lost
        {
            get { return _lost; }
            set { _lost = value; Changed("Lost"); }
        }

        [DefaultValue("Type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; Changed("Type"); }
        }

        [DefaultValue("Unknown")]
        public string Unknown
        {
            get { return _unknown; }
            set { _unknown = value; Changed("Unknown"); }
        }
    }
}
