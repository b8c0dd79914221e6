namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PreSelectedFirmwareDownloaderCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PreSelectedFirmwareDownloaderCard : StringGroupBase
    {
        private string _selectedFirmwareErrorForCLIQConnectNotSupported;

        public StringGroup_PreSelectedFirmwareDownloaderCard()
        {
            GetDefaultValues(typeof(StringGroup_PreSelectedFirmwareDownloaderCard));
        }

        [DefaultValue("Selected firmware error for CLIQ connect not supported")]
        public string SelectedFirmwareErrorForCLIQConnectNotSupported
        {
            get { return _selectedFirmwareErrorForCLIQConnectNotSupported; }
            set { _selectedFirmwareErrorForCLIQConnectNotSupported = value; Changed("SelectedFirmwareErrorForCLIQConnectNotSupported"); }
        }
    }
}
