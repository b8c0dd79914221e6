namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ElectronicKeyCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ElectronicKeyCard : StringGroupBase
    {
        private string _keyMarking;
        private string _keyName;
        private string _system;

        public StringGroup_ElectronicKeyCard()
        {
            GetDefaultValues(typeof(StringGroup_ElectronicKeyCard));
        }

        [DefaultValue("Key marking")]
        public string KeyMarking
        {
            get { return _keyMarking; }
            set { _keyMarking = value; Changed("KeyMarking"); }
        }

        [DefaultValue("Key name")]
        public string KeyName
        {
            get { return _keyName; }
            set { _keyName = value; Changed("KeyName"); }
        }

        [DefaultValue("System")]
        public string System
        {
            get { return _system; }
            set { _system = value; Changed("System"); }
        }
    }
}
