namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ElectronicProductList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ElectronicProductList : StringGroupBase
    {
        private string _aSIC2AAKey;
        private string _aSIC2CKey;
        private string _aSIC2DKey;
        private string _aSIC2DynamicKey;
        private string _aSIC2IndustrialLock;
        private string _aSIC2NormalKey;
        private string _aSIC2NormalLock;
        private string _cloneElectronicProduct;
        private string _mobilePD;
        private string _nodeASIC2;
        private string _nodeASIC2AAKey;
        private string _nodeASIC2CKey;
        private string _nodeASIC2Cylinder;
        private string _nodeASIC2DKey;
        private string _nodeASIC2DynamicKey;
        private string _nodeASIC2IndustrialLock;
        private string _nodeASIC2Key;
        private string _nodeASIC2NormalKey;
        private string _nodeASIC2NormalLock;
        private string _nodeASIC2SystemKey;
        private string _nodeMobilePD;
        private string _nodeRemote;
        private string _nodeWallPD;
        private string _wallPD;

        public StringGroup_ElectronicProductList()
        {
            GetDefaultValues(typeof(StringGroup_ElectronicProductList));
        }

        [DefaultValue("ASIC 2 AA key")]
        public string ASIC2AAKey
        {
            get { return _aSIC2AAKey; }
            set { _aSIC2AAKey = value; Changed("ASIC2AAKey"); }
        }

        [DefaultValue("ASIC 2 c key")]
        public string ASIC2CKey
        {
            get { return _aSIC2CKey; }
            set { _aSIC2CKey = value; Changed("ASIC2CKey"); }
        }

        [DefaultValue("ASIC 2 d key")]
        public string ASIC2DKey
        {
            get { return _aSIC2DKey; }
            set { _aSIC2DKey = value; Changed("ASIC2DKey"); }
        }

        [DefaultValue("ASIC 2 dynamic key")]
        public string ASIC2DynamicKey
        {
            get { return _aSIC2DynamicKey; }
            set { _aSIC2DynamicKey = value; Changed("ASIC2DynamicKey"); }
        }

        [DefaultValue("ASIC 2 industrial lock")]
        public string ASIC2IndustrialLock
        {
            get { return _aSIC2IndustrialLock; }
            set { _aSIC2IndustrialLock = value; Changed("ASIC2IndustrialLock"); }
        }

        [DefaultValue("ASIC 2 normal key")]
        public string ASIC2NormalKey
        {
            get { return _aSIC2NormalKey; }
            set { _aSIC2NormalKey = value; Changed("ASIC2NormalKey"); }
        }

        [DefaultValue("ASIC 2 normal lock")]
        public string ASIC2NormalLock
        {
            get { return _aSIC2NormalLock; }
            set { _aSIC2NormalLock = value; Changed("ASIC2NormalLock"); }
        }

        [DefaultValue("Clone electronic product")]
        public string CloneElectronicProduct
        {
            get { return _cloneElectronicProduct; }
            set { _cloneElectronicProduct = value; Changed("CloneElectronicProduct"); }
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

        [DefaultValue("Node ASIC 2 AA key")]
        public string NodeASIC2AAKey
        {
            get { return _nodeASIC2AAKey; }
            set { _nodeASIC2AAKey = value; Changed("NodeASIC2AAKey"); }
        }

        [DefaultValue("Node ASIC 2 c key")]
        public string NodeASIC2CKey
        {
            get { return _nodeASIC2CKey; }
            set { _nodeASIC2CKey = value; Changed("NodeASIC2CKey"); }
        }

        [DefaultValue("Node ASIC 2 cylinder")]
        public string NodeASIC2Cylinder
        {
            get { return _nodeASIC2Cylinder; }
            set { _nodeASIC2Cylinder = value; Changed("NodeASIC2Cylinder"); }
        }

        [DefaultValue("Node ASIC 2 d key")]
        public string NodeASIC2DKey
        {
            get { return _nodeASIC2DKey; }
            set { _nodeASIC2DKey = value; Changed("NodeASIC2DKey"); }
        }

        [DefaultValue("Node ASIC 2 dynamic key")]
        public string NodeASIC2DynamicKey
        {
            get { return _nodeASIC2DynamicKey; }
            set { _nodeASIC2DynamicKey = value; Changed("NodeASIC2DynamicKey"); }
        }

        [DefaultValue("Node ASIC 2 industrial lock")]
        public string NodeASIC2IndustrialLock
        {
            get { return _nodeASIC2IndustrialLock; }
            set { _nodeASIC2IndustrialLock = value; Changed("NodeASIC2IndustrialLock"); }
        }

        [DefaultValue("Node ASIC 2 key")]
        public string NodeASIC2Key
        {
            get { return _nodeASIC2Key; }
            set { _nodeASIC2Key = value; Changed("NodeASIC2Key"); }
        }

        [DefaultValue("Node ASIC 2 normal key")]
        public string NodeASIC2NormalKey
        {
            get { return _nodeASIC2NormalKey; }
            set { _nodeASIC2NormalKey = value; Changed("NodeASIC2NormalKey"); }
        }

        [DefaultValue("Node ASIC 2 normal lock")]
        public string NodeASIC2NormalLock
        {
            get { return _nodeASIC2NormalLock; }
            set { _nodeASIC2NormalLock = value; Changed("NodeASIC2NormalLock"); }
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

        [DefaultValue("Wall PD")]
        public string WallPD
        {
            get { return _wallPD; }
            set { _wallPD = value; Changed("WallPD"); }
        }
    }
}
