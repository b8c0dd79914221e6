/*
 * Holds a DownloaderType in a BaseParameter. It mirrors the bootloader selection parameter: the
 * constructor sets the value, and a public setter can replace it later.
 */
using ParametersManager.Parameters.Base;
using Types.Entities.ElectronicProducts;

namespace ParametersManager.Parameters.ElectronicProducts.Downloader
{
    public class DownloaderSelectionCardParameter : BaseParameter
    {
        private DownloaderType _DownloaderType;

        public DownloaderSelectionCardParameter(DownloaderType downloaderType)
        {
            _DownloaderType = downloaderType;
        }

        public DownloaderType DownloaderType
        {
            get { return _DownloaderType; }
            // Any value is accepted with no check, replacing the one given to the constructor.
            set { _DownloaderType = value; }
        }
    }
}
