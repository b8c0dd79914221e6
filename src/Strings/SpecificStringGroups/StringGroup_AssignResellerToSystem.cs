namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AssignResellerToSystem group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AssignResellerToSystem : StringGroupBase
    {
        private string _errorTransferingSystem;
        private string _systemNotTransferedBecauseAutomaticBackupIsInProgress;
        private string _systemNotTransferedBecauseItIsOpened;
        private string _systemNotTransferedBecauseManualBackupRequestExist;
        private string _systemNotTransferedBecausePublishRequestExist;
        private string _systemNotTransferedBecauseRestoreRequestExist;
        private string _unknowError;

        public StringGroup_AssignResellerToSystem()
        {
            GetDefaultValues(typeof(StringGroup_AssignResellerToSystem));
        }

        [DefaultValue("Error transfering system")]
        public string ErrorTransferingSystem
        {
            get { return _errorTransferingSystem; }
            set { _errorTransferingSystem = value; Changed("ErrorTransferingSystem"); }
        }

        [DefaultValue("System not transfered because automatic backup is in progress")]
        public string SystemNotTransferedBecauseAutomaticBackupIsInProgress
        {
            get { return _systemNotTransferedBecauseAutomaticBackupIsInProgress; }
            set { _systemNotTransferedBecauseAutomaticBackupIsInProgress = value; Changed("SystemNotTransferedBecauseAutomaticBackupIsInProgress"); }
        }

        [DefaultValue("System not transfered because it is opened")]
        public string SystemNotTransferedBecauseItIsOpened
        {
            get { return _systemNotTransferedBecauseItIsOpened; }
            set { _systemNotTransferedBecauseItIsOpened = value; Changed("SystemNotTransferedBecauseItIsOpened"); }
        }

        [DefaultValue("System not transfered because manual backup request exist")]
        public string SystemNotTransferedBecauseManualBackupRequestExist
        {
            get { return _systemNotTransferedBecauseManualBackupRequestExist; }
            set { _systemNotTransferedBecauseManualBackupRequestExist = value; Changed("SystemNotTransferedBecauseManualBackupRequestExist"); }
        }

        [DefaultValue("System not transfered because publish request exist")]
        public string SystemNotTransferedBecausePublishRequestExist
        {
            get { return _systemNotTransferedBecausePublishRequestExist; }
            set { _systemNotTransferedBecausePublishRequestExist = value; Changed("SystemNotTransferedBecausePublishRequestExist"); }
        }

        [DefaultValue("System not transfered because restore request exist")]
        public string SystemNotTransferedBecauseRestoreRequestExist
        {
            get { return _systemNotTransferedBecauseRestoreRequestExist; }
            set { _systemNotTransferedBecauseRestoreRequestExist = value; Changed("SystemNotTransferedBecauseRestoreRequestExist"); }
        }

        [DefaultValue("Unknow error")]
        public string UnknowError
        {
            get { return _unknowError; }
            set { _unknowError = value; Changed("UnknowError"); }
        }
    }
}
