namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the EntityLockings group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_EntityLockings : StringGroupBase
    {
        private string _calculated;
        private string _currentlyHandOut;
        private string _exported;
        private string _historicalHandOut;
        private string _ignored;
        private string _locked;
        private string _manually;
        private string _manuallyIgnored;
        private string _programmed;

        public StringGroup_EntityLockings()
        {
            GetDefaultValues(typeof(StringGroup_EntityLockings));
        }

        [DefaultValue("Calculated")]
        public string Calculated
        {
            get { return _calculated; }
            set { _calculated = value; Changed("Calculated"); }
        }

        [DefaultValue("Currently hand out")]
        public string CurrentlyHandOut
        {
            get { return _currentlyHandOut; }
            set { _currentlyHandOut = value; Changed("CurrentlyHandOut"); }
        }

        [DefaultValue("Exported")]
        public string Exported
        {
            get { return _exported; }
            set { _exported = value; Changed("Exported"); }
        }

        [DefaultValue("Historical hand out")]
        public string HistoricalHandOut
        {
            get { return _historicalHandOut; }
            set { _historicalHandOut = value; Changed("HistoricalHandOut"); }
        }

        [DefaultValue("Ignored")]
        public string Ignored
        {
            get { return _ignored; }
            set { _ignored = value; Changed("Ignored"); }
        }

        [DefaultValue("Locked")]
        public string Locked
        {
            get { return _locked; }
            set { _locked = value; Changed("Locked"); }
        }

        [DefaultValue("Manually")]
        public string Manually
        {
            get { return _manually; }
            set { _manually = value; Changed("Manually"); }
        }

        [DefaultValue("Manually ignored")]
        public string ManuallyIgnored
        {
            get { return _manuallyIgnored; }
            set { _manuallyIgnored = value; Changed("ManuallyIgnored"); }
        }

        [DefaultValue("Programmed")]
        public string Programmed
        {
            get { return _programmed; }
            set { _programmed = value; Changed("Programmed"); }
        }
    }
}
