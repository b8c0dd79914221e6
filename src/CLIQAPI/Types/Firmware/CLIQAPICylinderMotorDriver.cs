/*
 * Names which of two cylinder motor drivers is meant, valued 0 and 1.
 */
namespace CLIQAPI.Types.Firmware
{
    public enum CLIQAPICylinderMotorDriver
    {
        MotorDriver1,
        MotorDriver2
    }
}
