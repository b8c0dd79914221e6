namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the FirmwaresList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_FirmwaresList : StringGroupBase
    {
        private string _aSIC2Cylinder;
        private string _aSIC2Key;
        private string _aSIC2SystemKey;
        private string _keyUpdaterFirmware;
        private string _mobilePD;
        private string _nodeASIC2;
        private string _nodeASIC2Cylinder;
        private string _nodeASIC2Key;
        private string _nodeASIC2SystemKey;
        private string _nodeMobilePD;
        private string _nodeRemote;
        private string _nodeWallPD;
        private string _normalFW;
        private string _remotePDOptions;
        private string _supportCLIQGO;
        private string _supportRemotePDAlternativeFCodes;
        private string _wallPD;

        public StringGroup_FirmwaresList()
        {
            GetDefaultValues(typeof(StringGroup_FirmwaresList));
        }

        [DefaultValue("ASIC 2 cylinder")]
        public string ASIC2Cylinder
        {
            get { return _aSIC2Cylinder; }
            set { _aSIC2Cylinder = value; Changed("ASIC2Cylinder"); }
        }

        [DefaultValue("ASIC 2 key")]
        public string ASIC2Key
        {
            get { return _aSIC2Key; }
            set { _aSIC2Key = value; Changed("ASIC2Key"); }
        }

        [DefaultValue("ASIC 2 system key")]
        public string ASIC2SystemKey
        {
            get { return _aSIC2SystemKey; }
            set { _aSIC2SystemKey = value; Changed("ASIC2SystemKey"); }
        }

        [DefaultValue("Key updater firmware")]
        public string KeyUpdaterFirmware
        {
            get { return _keyUpdaterFirmware; }
            set { _keyUpdaterFirmware = value; Changed("KeyUpdaterFirmware"); }
        }

        [DefaultValue("Mobile PD")]
        public string MobilePD
        {
            get { return _mobilePD; }
            set { _mobilePD = value; Changed("MobilePD"); }
        }

        [DefaultValue("Node ASIC 2")]
        public string NodeASIC2
        {
            get { return _nodeASIC2; }
            set { _nodeASIC2 = value; Changed("NodeASIC2"); }
        }

        [DefaultValue("Node ASIC 2 cylinder")]
        public string NodeASIC2Cylinder
        {
            get { return _nodeASIC2Cylinder; }
            set { _nodeASIC2Cylinder = value; Changed("NodeASIC2Cylinder"); }
        }

        [DefaultValue("Node ASIC 2 key")]
        public string NodeASIC2Key
        {
            get { return _nodeASIC2Key; }
            set { _nodeASIC2Key = value; Changed("NodeASIC2Key"); }
        }

        [DefaultValue("Node ASIC 2 system key")]
        public string NodeASIC2SystemKey
        {
            get { return _nodeASIC2SystemKey; }
            set { _nodeASIC2SystemKey = value; Changed("NodeASIC2SystemKey"); }
        }

        [DefaultValue("Node mobile PD")]
        public string NodeMobilePD
        {
            get { return _nodeMobilePD; }
            set { _nodeMobilePD = value; Changed("NodeMobilePD"); }
        }

        [DefaultValue("Node remote")]
        public string NodeRemote
        {
            get { return _nodeRemote; }
            set { _nodeRemote = value; Changed("NodeRemote"); }
        }

        [DefaultValue("Node wall PD")]
        public string NodeWallPD
        {
            get { return _nodeWallPD; }
            set { _nodeWallPD = value; Changed("NodeWallPD"); }
        }

        [DefaultValue("Normal FW")]
        public string NormalFW
        {
            get { return _normalFW; }
            set { _normalFW = value; Changed("NormalFW"); }
        }

        [DefaultValue("Remote PD options")]
        public string RemotePDOptions
        {
            get { return _remotePDOptions; }
            set { _remotePDOptions = value; Changed("RemotePDOptions"); }
        }

        [DefaultValue("Support CLIQGO")]
        public string SupportCLIQGO
        {
            get { return _supportCLIQGO; }
            set { _supportCLIQGO = value; Changed("SupportCLIQGO"); }
        }

        [DefaultValue("Support remote PD alternative f codes")]
        public string SupportRemotePDAlternativeFCodes
        {
            get { return _supportRemotePDAlternativeFCodes; }
            set { _supportRemotePDAlternativeFCodes = value; Changed("SupportRemotePDAlternativeFCodes"); }
        }

        [DefaultValue("Wall PD")]
        public string WallPD
        {
            get { return _wallPD; }
            set { _wallPD = value; Changed("WallPD"); }
        }
    }
}
