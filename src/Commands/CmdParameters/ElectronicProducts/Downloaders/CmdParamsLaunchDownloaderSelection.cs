using Interfaces.Commands;

namespace Commands.CmdParameters.ElectronicProducts.Downloaders
{
    /// <summary>
    /// Command Param
    /// </summary>
    public class CmdParamsLaunchDownloaderSelection : ICmdParamsLaunchDownloaderSelection
    {
        /// <summary>
        /// The field is marked mandatory, but nothing enforces it. The value stays null until it is
        /// set.
        /// </summary>
        private object _Downloader;
        /// <summary>
        /// Downloader
        /// </summary>
        /// <remarks>Mandatory</remarks>
        public object Downloader
        {
            get => _Downloader;
            set => _Downloader = value;
        }
        /// <summary>
        /// Get the downloader, type casted.
        /// </summary>
        /// <typeparam name="T">The target type</typeparam>
        /// <returns></returns>
        public T GetItem<T>() { return (T)_Downloader; }
    }
}
