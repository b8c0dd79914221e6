namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ASIC2ElectronicProductCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ASIC2ElectronicProductCard : StringGroupBase
    {
        private string _bytes;
        private string _version;

        public StringGroup_ASIC2ElectronicProductCard()
        {
            GetDefaultValues(typeof(StringGroup_ASIC2ElectronicProductCard));
        }

        [DefaultValue("Bytes")]
        public string Bytes
        {
            get { return _bytes; }
            set { _bytes = value; Changed("Bytes"); }
        }

        [DefaultValue("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; Changed("Version"); }
        }
    }
}
