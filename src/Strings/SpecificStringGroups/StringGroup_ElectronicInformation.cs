namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ElectronicInformation group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ElectronicInformation : StringGroupBase
    {
        private string _portCylinder;
        private string _portKey;
        private string _portSystemKey;
        private string _remotePDPort;
        private string _timeConsumingWarning;

        public StringGroup_ElectronicInformation()
        {
            GetDefaultValues(typeof(StringGroup_ElectronicInformation));
        }

        [DefaultValue("Port cylinder")]
        public string PortCylinder
        {
            get { return _portCylinder; }
            set { _portCylinder = value; Changed("PortCylinder"); }
        }

        [DefaultValue("Port key")]
        public string PortKey
        {
            get { return _portKey; }
            set { _portKey = value; Changed("PortKey"); }
        }

        [DefaultValue("Port system key")]
        public string PortSystemKey
        {
            get { return _portSystemKey; }
            set { _portSystemKey = value; Changed("PortSystemKey"); }
        }

        [DefaultValue("Remote PD port")]
        public string RemotePDPort
        {
            get { return _remotePDPort; }
            set { _remotePDPort = value; Changed("RemotePDPort"); }
        }

        [DefaultValue("Time consuming warning")]
        public string TimeConsumingWarning
        {
            get { return _timeConsumingWarning; }
            set { _timeConsumingWarning = value; Changed("TimeConsumingWarning"); }
        }
    }
}
