namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Cylinders group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Cylinders : StringGroupBase
    {
        private string _cylinderName;
        private string _length;
        private string _location;
        private string _model;
        private string _sideType_Electronic;
        private string _sideType_KeyLess;
        private string _sideType_Mechanical;
        private string _sideType_None;
        private string _sideType_Unknown;

        public StringGroup_Cylinders()
        {
            GetDefaultValues(typeof(StringGroup_Cylinders));
        }

        [DefaultValue("Cylinder name")]
        public string CylinderName
        {
            get { return _cylinderName; }
            set { _cylinderName = value; Changed("CylinderName"); }
        }

        [DefaultValue("Length")]
        public string Length
        {
            get { return _length; }
            set { _length = value; Changed("Length"); }
        }

        [DefaultValue("Location")]
        public string Location
        {
            get { return _location; }
            set { _location = value; Changed("Location"); }
        }

        [DefaultValue("Model")]
        public string Model
        {
            get { return _model; }
            set { _model = value; Changed("Model"); }
        }

        [DefaultValue("Side type electronic")]
        public string SideType_Electronic
        {
            get { return _sideType_Electronic; }
            set { _sideType_Electronic = value; Changed("SideType_Electronic"); }
        }

        [DefaultValue("Side type key less")]
        public string SideType_KeyLess
        {
            get { return _sideType_KeyLess; }
            set { _sideType_KeyLess = value; Changed("SideType_KeyLess"); }
        }

        [DefaultValue("Side type mechanical")]
        public string SideType_Mechanical
        {
            get { return _sideType_Mechanical; }
            set { _sideType_Mechanical = value; Changed("SideType_Mechanical"); }
        }

        [DefaultValue("Side type none")]
        public string SideType_None
        {
            get { return _sideType_None; }
            set { _sideType_None = value; Changed("SideType_None"); }
        }

        [DefaultValue("Side type unknown")]
        public string SideType_Unknown
        {
            get { return _sideType_Unknown; }
            set { _sideType_Unknown = value; Changed("SideType_Unknown"); }
        }
    }
}
