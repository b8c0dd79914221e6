/*
 * Carries the downloader for launching downloader selection, typed only as object.
 */
namespace Interfaces.Commands
{
    public interface ICmdParamsLaunchDownloaderSelection
    {
        object Downloader { get; set; }
    }
}
