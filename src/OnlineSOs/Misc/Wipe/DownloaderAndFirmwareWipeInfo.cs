/*
 * Holds the id and file name of a downloader and of a firmware, plus the firmware version. The
 * empty constructor sets nothing, so the ints start at 0 and the other properties at null.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
namespace OnlineSOs.Misc.Wipe
{
    public class DownloaderAndFirmwareWipeInfo
    {
        public int IDDownloader { get; set; }
        public string DownloaderFilename { get; set; }
        public int IDFirmware { get; set; }
        public string FirmwareFilename { get; set; }
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        public DownloaderAndFirmwareWipeInfo()
        {
        }
    }
}
