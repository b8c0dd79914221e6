/*
 * Maps the byte code for an installation type to its enum and back; reading accepts only codes 1,
 * 5 and 7.
 */
using CustomExceptions.Entities.Installation;
using Types.General;

namespace TransceiverUtils.Converters.Installations
{
    public static class InstallationTypeConverter
    {
        public static InstallationType ByteToInstallationType(byte installationType)
        {
            switch (installationType)
            {
                case 1:
                    return InstallationType.Normal;
                case 5:
                    return InstallationType.Basic;
                case 7:
                    return InstallationType.Offline;
                default:
                    // Any unlisted code, such as 2 or 0, throws.
                    throw new InstallationTypeNotValidException(installationType);
            }
        }
        public static byte InstallationTypeToByte(InstallationType installationType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)installationType;
        }
    }
}
