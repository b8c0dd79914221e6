/*
 * Normal or Selection mode of the firmware list, with Normal at zero.
 */
namespace Types.ElectronicProducts.Firmwares
{
    public enum FirmwareListMode
    {
        Normal = 0,
        Selection = 1
    }
}
