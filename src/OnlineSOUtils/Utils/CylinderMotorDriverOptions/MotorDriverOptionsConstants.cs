/*
 * Defines a 16-byte option length that is visible only inside this assembly.
 */
namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    internal static class MotorDriverOptionsConstants
    {
        public const int MotorDriverOptionsLength = 16;
    }
}
