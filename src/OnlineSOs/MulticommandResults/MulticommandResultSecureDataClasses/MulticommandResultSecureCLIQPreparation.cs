/*
 * Records one prepared element: its element type, an unsigned numeric serial number and its
 * marking text.
 */
using OnlineSOs.CLIQPreparationTypes;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCLIQPreparation
    {
        public CLIQPreparationElementTypeSO ElementType { get; set; }
        public uint SerialNo { get; set; }
        public string ElementMarking { get; set; }
    }
}
