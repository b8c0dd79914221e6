namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ElectronicProducts group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ElectronicProducts : StringGroupBase
    {
        private string _creationMode_Converted;
        private string _creationMode_FileImported;
        private string _creationMode_Manually;
        private string _creationMode_SystemImported;
        private string _creationMode_Unknown;

        public StringGroup_ElectronicProducts()
        {
            GetDefaultValues(typeof(StringGroup_ElectronicProducts));
        }

        [DefaultValue("Creation mode converted")]
        public string CreationMode_Converted
        {
            get { return _creationMode_Converted; }
            set { _creationMode_Converted = value; Changed("CreationMode_Converted"); }
        }

        [DefaultValue("Creation mode file imported")]
        public string CreationMode_FileImported
        {
            get { return _creationMode_FileImported; }
            set { _creationMode_FileImported = value; Changed("CreationMode_FileImported"); }
        }

        [DefaultValue("Creation mode manually")]
        public string CreationMode_Manually
        {
            get { return _creationMode_Manually; }
            set { _creationMode_Manually = value; Changed("CreationMode_Manually"); }
        }

        [DefaultValue("Creation mode system imported")]
        public string CreationMode_SystemImported
        {
            get { return _creationMode_SystemImported; }
            set { _creationMode_SystemImported = value; Changed("CreationMode_SystemImported"); }
        }

        [DefaultValue("Creation mode unknown")]
        public string CreationMode_Unknown
        {
            get { return _creationMode_Unknown; }
            set { _creationMode_Unknown = value; Changed("CreationMode_Unknown"); }
        }
    }
}
