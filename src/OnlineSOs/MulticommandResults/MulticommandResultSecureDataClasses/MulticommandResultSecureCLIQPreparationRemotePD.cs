/*
 * Records one prepared element for RemotePD, where the serial number is held as text and a MAC
 * address is kept as well.
 */
using OnlineSOs.CLIQPreparationTypes;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCLIQPreparationRemotePD
    {
        public CLIQPreparationElementTypeSO ElementType { get; set; }
        public string SerialNo { get; set; }
        public string MACAddress { get; set; }
        public string ElementMarking { get; set; }
    }
}
