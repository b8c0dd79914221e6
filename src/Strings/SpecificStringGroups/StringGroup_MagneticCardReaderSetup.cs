namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the MagneticCardReaderSetup group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_MagneticCardReaderSetup : StringGroupBase
    {
        private string _generic;
        private string _mSREYD647;

        public StringGroup_MagneticCardReaderSetup()
        {
            GetDefaultValues(typeof(StringGroup_MagneticCardReaderSetup));
        }

        [DefaultValue("Generic")]
        public string Generic
        {
            get { return _generic; }
            set { _generic = value; Changed("Generic"); }
        }

        [DefaultValue("MSREYD 647")]
        public string MSREYD647
        {
            get { return _mSREYD647; }
            set { _mSREYD647 = value; Changed("MSREYD647"); }
        }
    }
}
