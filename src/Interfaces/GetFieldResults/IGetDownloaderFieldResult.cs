/*
 * One field value of a downloader in an installation, addressed by field ID.
 */
namespace Interfaces.GetFieldResults
{
    public interface IGetDownloaderFieldResult
    {
        int IDInstallation { get; set; }
        int IDDownloader { get; set; }
        int IDField { get; set; }
        object Value { get; set; }
    }
}
