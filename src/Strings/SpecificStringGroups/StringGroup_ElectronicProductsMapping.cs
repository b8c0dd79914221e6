namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ElectronicProductsMapping group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ElectronicProductsMapping : StringGroupBase
    {
        private string _listTitle;

        public StringGroup_ElectronicProductsMapping()
        {
            GetDefaultValues(typeof(StringGroup_ElectronicProductsMapping));
        }

        [DefaultValue("List title")]
        public string ListTitle
        {
            get { return _listTitle; }
            set { _listTitle = value; Changed("ListTitle"); }
        }
    }
}
