namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the LockChart group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_LockChart : StringGroupBase
    {
        private string _accessSettings;
        private string _cylinderOnly;
        private string _errorLoadingKeyAccesses;
        private string _errorSavingKeyAccesses;
        private string _full;
        private string _reportTitle;
        private string _unsavedDataConfirmation;
        private string _unsavedDataProgrammingConfirmation;

        public StringGroup_LockChart()
        {
            GetDefaultValues(typeof(StringGroup_LockChart));
        }

        [DefaultValue("Access settings")]
        public string AccessSettings
        {
            get { return _accessSettings; }
            set { _accessSettings = value; Changed("AccessSettings"); }
        }

        [DefaultValue("Cylinder only")]
        public string CylinderOnly
        {
            get { return _cylinderOnly; }
            set { _cylinderOnly = value; Changed("CylinderOnly"); }
        }

        [DefaultValue("Error loading key accesses")]
        public string ErrorLoadingKeyAccesses
        {
            get { return _errorLoadingKeyAccesses; }
            set { _errorLoadingKeyAccesses = value; Changed("ErrorLoadingKeyAccesses"); }
        }

        [DefaultValue("Error saving key accesses")]
        public string ErrorSavingKeyAccesses
        {
            get { return _errorSavingKeyAccesses; }
            set { _errorSavingKeyAccesses = value; Changed("ErrorSavingKeyAccesses"); }
        }

        [DefaultValue("Full")]
        public string Full
        {
            get { return _full; }
            set { _full = value; Changed("Full"); }
        }

        [DefaultValue("Report title")]
        public string ReportTitle
        {
            get { return _reportTitle; }
            set { _reportTitle = value; Changed("ReportTitle"); }
        }

        [DefaultValue("Unsaved data confirmation")]
        public string UnsavedDataConfirmation
        {
            get { return _unsavedDataConfirmation; }
            set { _unsavedDataConfirmation = value; Changed("UnsavedDataConfirmation"); }
        }

        [DefaultValue("Unsaved data programming confirmation")]
        public string UnsavedDataProgrammingConfirmation
        {
            get { return _unsavedDataProgrammingConfirmation; }
            set { _unsavedDataProgrammingConfirmation = value; Changed("UnsavedDataProgrammingConfirmation"); }
        }
    }
}
