/*
 * Converts the cylinder installed-status byte to CylinderInstalledStatus and back, with New and
 * Previous as the only decodable values.
 */
using CustomExceptions.Entities.Cylinders;
using Types.Entities.Systems;

namespace TransceiverUtils.Converters.Cylinders
{
    public static class CylinderInstalledStatusConverter
    {
        public static CylinderInstalledStatus ByteToInstalledStatus(byte installedStatus)
        {
            switch (installedStatus)
            {
                case (byte)CylinderInstalledStatus.New: return CylinderInstalledStatus.New;
                case (byte)CylinderInstalledStatus.Previous: return CylinderInstalledStatus.Previous;
                // Other bytes throw CylinderInstalledStatusNotValidException holding the rejected
                // byte.
                default: throw new CylinderInstalledStatusNotValidException(installedStatus);
            }
        }

        public static byte InstalledStatusToByte(CylinderInstalledStatus installedStatus)
        {
            // Encoding casts directly, so for the two accepted values it reverses
            // ByteToInstalledStatus.
            return (byte)installedStatus;
        }
    }
}
