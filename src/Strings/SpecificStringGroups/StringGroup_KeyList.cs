namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the KeyList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_KeyList : StringGroupBase
    {
        private string _brokenKeys;
        private string _electronicKey;
        private string _keyGroup;
        private string _lostkeys;

        public StringGroup_KeyList()
        {
            GetDefaultValues(typeof(StringGroup_KeyList));
        }

        [DefaultValue("Broken keys")]
        public string BrokenKeys
        {
            get { return _brokenKeys; }
            set { _brokenKeys = value; Changed("BrokenKeys"); }
        }

        [DefaultValue("Electronic key")]
        public string ElectronicKey
        {
            get { return _electronicKey; }
            set { _electronicKey = value; Changed("ElectronicKey"); }
        }

        [DefaultValue("Key group")]
        public string KeyGroup
        {
            get { return _keyGroup; }
            set { _keyGroup = value; Changed("KeyGroup"); }
        }

        [DefaultValue("Lostkeys")]
        public string Lostkeys
        {
            get { return _lostkeys; }
            set { _lostkeys = value; Changed("Lostkeys"); }
        }
    }
}
