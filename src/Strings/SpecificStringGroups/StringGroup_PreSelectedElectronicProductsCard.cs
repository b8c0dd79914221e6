namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PreSelectedElectronicProductsCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PreSelectedElectronicProductsCard : StringGroupBase
    {
        private string _cKeys;
        private string _cannotSavedModifiedByOtherPerson;
        private string _cylinder;
        private string _key;

        public StringGroup_PreSelectedElectronicProductsCard()
        {
            GetDefaultValues(typeof(StringGroup_PreSelectedElectronicProductsCard));
        }

        [DefaultValue("C keys")]
        public string CKeys
        {
            get { return _cKeys; }
            set { _cKeys = value; Changed("CKeys"); }
        }

        [DefaultValue("Cannot saved modified by other person")]
        public string CannotSavedModifiedByOtherPerson
        {
            get { return _cannotSavedModifiedByOtherPerson; }
            set { _cannotSavedModifiedByOtherPerson = value; Changed("CannotSavedModifiedByOtherPerson"); }
        }

        [DefaultValue("Cylinder")]
        public string Cylinder
        {
            get { return _cylinder; }
            set { _cylinder = value; Changed("Cylinder"); }
        }

        [DefaultValue("Key")]
        public string Key
        {
            get { return _key; }
            set { _key = value; Changed("Key"); }
        }
    }
}
