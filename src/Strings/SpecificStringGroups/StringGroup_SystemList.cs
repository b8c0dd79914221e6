namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the SystemList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_SystemList : StringGroupBase
    {
        private string _searchMarkings_Markings;
        private string _systemBackupStatusDone;
        private string _systemListCaption;
        private string _systemPublishingStatusFailed;
        private string _systemPublishingStatusNone;
        private string _systemPublishingStatusPending;
        private string _systemPublishingStatusProcessing;
        private string _systemPublishingStatusPublished;
        private string _systemPublishingStatusRestoring;
        private string _systemTypeCLIQ;
        private string _systemTypeLocalManager;
        private string _systemTypeMechanical;
        private string _systemTypeSMB;

        public StringGroup_SystemList()
        {
            GetDefaultValues(typeof(StringGroup_SystemList));
        }

        [DefaultValue("Search markings markings")]
        public string SearchMarkings_Markings
        {
            get { return _searchMarkings_Markings; }
            set { _searchMarkings_Markings = value; Changed("SearchMarkings_Markings"); }
        }

        [DefaultValue("System backup status done")]
        public string SystemBackupStatusDone
        {
            get { return _systemBackupStatusDone; }
            set { _systemBackupStatusDone = value; Changed("SystemBackupStatusDone"); }
        }

        [DefaultValue("System list caption")]
        public string SystemListCaption
        {
            get { return _systemListCaption; }
            set { _systemListCaption = value; Changed("SystemListCaption"); }
        }

        [DefaultValue("System publishing status failed")]
        public string SystemPublishingStatusFailed
        {
            get { return _systemPublishingStatusFailed; }
            set { _systemPublishingStatusFailed = value; Changed("SystemPublishingStatusFailed"); }
        }

        [DefaultValue("System publishing status none")]
        public string SystemPublishingStatusNone
        {
            get { return _systemPublishingStatusNone; }
            set { _systemPublishingStatusNone = value; Changed("SystemPublishingStatusNone"); }
        }

        [DefaultValue("System publishing status pending")]
        public string SystemPublishingStatusPending
        {
            get { return _systemPublishingStatusPending; }
            set { _systemPublishingStatusPending = value; Changed("SystemPublishingStatusPending"); }
        }

        [DefaultValue("System publishing status processing")]
        public string SystemPublishingStatusProcessing
        {
            get { return _systemPublishingStatusProcessing; }
            set { _systemPublishingStatusProcessing = value; Changed("SystemPublishingStatusProcessing"); }
        }

        [DefaultValue("System publishing status published")]
        public string SystemPublishingStatusPublished
        {
            get { return _systemPublishingStatusPublished; }
            set { _systemPublishingStatusPublished = value; Changed("SystemPublishingStatusPublished"); }
        }

        [DefaultValue("System publishing status restoring")]
        public string SystemPublishingStatusRestoring
        {
            get { return _systemPublishingStatusRestoring; }
            set { _systemPublishingStatusRestoring = value; Changed("SystemPublishingStatusRestoring"); }
        }

        [DefaultValue("System type CLIQ")]
        public string SystemTypeCLIQ
        {
            get { return _systemTypeCLIQ; }
            set { _systemTypeCLIQ = value; Changed("SystemTypeCLIQ"); }
        }

        [DefaultValue("System type local manager")]
        public string SystemTypeLocalManager
        {
            get { return _systemTypeLocalManager; }
            set { _systemTypeLocalManager = value; Changed("SystemTypeLocalManager"); }
        }

        [DefaultValue("System type mechanical")]
        public string SystemTypeMechanical
        {
            get { return _systemTypeMechanical; }
            set { _systemTypeMechanical = value; Changed("SystemTypeMechanical"); }
        }

        [DefaultValue("System type SMB")]
        public string SystemTypeSMB
        {
            get { return _systemTypeSMB; }
            set { _systemTypeSMB = value; Changed("SystemTypeSMB"); }
        }
    }
}
