/*
 * Maps the byte code for a downloader type to the DownloaderType enum and back; reading accepts
 * only codes 1 and 2.
 */
using System;
using CustomExceptions.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class DownloaderTypeConverter
    {
        public static DownloaderType ByteToDownloaderType(Byte downloaderType)
        {
            switch (downloaderType)
            {
                case 1:
                    return DownloaderType.ElectronicProductDownloader;
                case 2:
                    return DownloaderType.RemotePDDownloader;
                default:
                    // Any other code, 0 included, throws rather than falling back to a default
                    // value.
                    throw new ElectronicProductsDownloaderTypeNotValidException(downloaderType);
            }
        }

        public static Byte DownloaderTypeToByte(DownloaderType downloaderType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((Byte)downloaderType);
        }
    }
}
