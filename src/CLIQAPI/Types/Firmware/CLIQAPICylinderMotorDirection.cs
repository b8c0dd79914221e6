/*
 * Names a cylinder motor's direction: Normal is 0 and Reversed is 1.
 */
namespace CLIQAPI.Types.Firmware
{
    public enum CLIQAPICylinderMotorDirection
    {
        Normal,
        Reversed
    }
}
