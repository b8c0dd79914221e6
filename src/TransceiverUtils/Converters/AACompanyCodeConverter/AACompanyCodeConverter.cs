/*
 * Converts between raw bytes and AACompanyCode values in both directions, and throws when decoding
 * a byte that has no declared enum member.
 */
using CustomExceptions.Entities.AACompanyCode;
using Types.General;

namespace TransceiverUtils.Converters.AACompanyCodeConverter
{
    public static class AACompanyCodeConverter
    {
        public static AACompanyCode ByteToAACompanyCode(byte companyCode)
        {
            AACompanyCode convertedCompanyCode = ((AACompanyCode)companyCode);

            // The cast above accepts any byte, so this Enum.IsDefined check is the only thing that
            // rejects an unnamed value; the exception carries the original byte.
            if (!System.Enum.IsDefined(typeof(AACompanyCode), convertedCompanyCode))
            {
                throw new AACompanyCodeNotValidException(companyCode);
            }

            return convertedCompanyCode;
        }

        public static byte AACompanyCodeToByte(AACompanyCode companyCode)
        {
            return (byte)companyCode;
        }
    }
}
