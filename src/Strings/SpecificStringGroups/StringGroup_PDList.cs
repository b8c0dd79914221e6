namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PDList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PDList : StringGroupBase
    {
        private string _localPD;
        private string _mobilePD;
        private string _pD_SureToDeleteSelectedPDs;
        private string _wallPD;

        public StringGroup_PDList()
        {
            GetDefaultValues(typeof(StringGroup_PDList));
        }

        [DefaultValue("Local PD")]
        public string LocalPD
        {
            get { return _localPD; }
            set { _localPD = value; Changed("LocalPD"); }
        }

        [DefaultValue("Mobile PD")]
        public string MobilePD
        {
            get { return _mobilePD; }
            set { _mobilePD = value; Changed("MobilePD"); }
        }

        [DefaultValue("PD sure to delete selected PDs")]
        public string PD_SureToDeleteSelectedPDs
        {
            get { return _pD_SureToDeleteSelectedPDs; }
            set { _pD_SureToDeleteSelectedPDs = value; Changed("PD_SureToDeleteSelectedPDs"); }
        }

        [DefaultValue("Wall PD")]
        public string WallPD
        {
            get { return _wallPD; }
            set { _wallPD = value; Changed("WallPD"); }
        }
    }
}
