namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the CylinderList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_CylinderList : StringGroupBase
    {
        private string _brokenCylinders;
        private string _legacyCylinderGroup;
        private string _mechanicalCylinders;

        public StringGroup_CylinderList()
        {
            GetDefaultValues(typeof(StringGroup_CylinderList));
        }

        [DefaultValue("Broken cylinders")]
        public string BrokenCylinders
        {
            get { return _brokenCylinders; }
            set { _brokenCylinders = value; Changed("BrokenCylinders"); }
        }

        [DefaultValue("Legacy cylinder group")]
        public string LegacyCylinderGroup
        {
            get { return _legacyCylinderGroup; }
            set { _legacyCylinderGroup = value; Changed("LegacyCylinderGroup"); }
        }

        [DefaultValue("Mechanical cylinders")]
        public string MechanicalCylinders
        {
            get { return _mechanicalCylinders; }
            set { _mechanicalCylinders = value; Changed("MechanicalCylinders"); }
        }
    }
}
