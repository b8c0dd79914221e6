namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Misc group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Misc : StringGroupBase
    {
        private string _by;
        private string _errorLoadingAAKeysList;
        private string _errorLoadingAuditEventList;
        private string _errorLoadingBackupInformationList;
        private string _errorLoadingBootloadersList;
        private string _errorLoadingElectronicProductsList;
        private string _errorLoadingFirmwaresList;
        private string _errorLoadingKeysList;
        private string _errorLoadingSystemsList;
        private string _errorLoadingUsersList;
        private string _featureUnderConstruction;
        private string _on;
        private string _tryingToLogin;

        public StringGroup_Misc()
        {
            GetDefaultValues(typeof(StringGroup_Misc));
        }

        [DefaultValue("By")]
        public string By
        {
            get { return _by; }
            set { _by = value; Changed("By"); }
        }

        [DefaultValue("Error loading AA keys list")]
        public string ErrorLoadingAAKeysList
        {
            get { return _errorLoadingAAKeysList; }
            set { _errorLoadingAAKeysList = value; Changed("ErrorLoadingAAKeysList"); }
        }

        [DefaultValue("Error loading audit event list")]
        public string ErrorLoadingAuditEventList
        {
            get { return _errorLoadingAuditEventList; }
            set { _errorLoadingAuditEventList = value; Changed("ErrorLoadingAuditEventList"); }
        }

        [DefaultValue("Error loading backup information list")]
        public string ErrorLoadingBackupInformationList
        {
            get { return _errorLoadingBackupInformationList; }
            set { _errorLoadingBackupInformationList = value; Changed("ErrorLoadingBackupInformationList"); }
        }

        [DefaultValue("Error loading bootloaders list")]
        public string ErrorLoadingBootloadersList
        {
            get { return _errorLoadingBootloadersList; }
            set { _errorLoadingBootloadersList = value; Changed("ErrorLoadingBootloadersList"); }
        }

        [DefaultValue("Error loading electronic products list")]
        public string ErrorLoadingElectronicProductsList
        {
            get { return _errorLoadingElectronicProductsList; }
            set { _errorLoadingElectronicProductsList = value; Changed("ErrorLoadingElectronicProductsList"); }
        }

        [DefaultValue("Error loading firmwares list")]
        public string ErrorLoadingFirmwaresList
        {
            get { return _errorLoadingFirmwaresList; }
            set { _errorLoadingFirmwaresList = value; Changed("ErrorLoadingFirmwaresList"); }
        }

        [DefaultValue("Error loading keys list")]
        public string ErrorLoadingKeysList
        {
            get { return _errorLoadingKeysList; }
            set { _errorLoadingKeysList = value; Changed("ErrorLoadingKeysList"); }
        }

        [DefaultValue("Error loading systems list")]
        public string ErrorLoadingSystemsList
        {
            get { return _errorLoadingSystemsList; }
            set { _errorLoadingSystemsList = value; Changed("ErrorLoadingSystemsList"); }
        }

        [DefaultValue("Error loading users list")]
        public string ErrorLoadingUsersList
        {
            get { return _errorLoadingUsersList; }
            set { _errorLoadingUsersList = value; Changed("ErrorLoadingUsersList"); }
        }

        [DefaultValue("Feature under construction")]
        public string FeatureUnderConstruction
        {
            get { return _featureUnderConstruction; }
            set { _featureUnderConstruction = value; Changed("FeatureUnderConstruction"); }
        }

        [DefaultValue("On")]
        public string On
        {
            get { return _on; }
            set { _on = value; Changed("On"); }
        }

        [DefaultValue("Trying to login")]
        public string TryingToLogin
        {
            get { return _tryingToLogin; }
            set { _tryingToLogin = value; Changed("TryingToLogin"); }
        }
    }
}
