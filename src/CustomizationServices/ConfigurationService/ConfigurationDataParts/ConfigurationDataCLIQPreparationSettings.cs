using System;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfiguration Data part for the CLIQ preparation settings. As in the preselected
    /// electronic products, only the IDs are stored: an ID setter drops the cached item, and a read
    /// looks the item up again through its service (none for an ID that is not positive).
    /// </summary>
    public class ConfigurationDataCLIQPreparationSettings : Interfaces.Services.ConfigurationService.IConfigurationDataCLIQPreparationSettings
    {
        /// <summary>
        /// The class factory is a public static field to allow access from static methods
        /// (dependency injection).
        /// </summary>
        public static IClassFactory ClassFactory;

        public int DownloaderID
        {
            get { return _DownloaderID; }
            set { _DownloaderID = value; _Downloader = null; }
        }
        private int _DownloaderID;

        public IDownloader Downloader
        {
            get { return Find(ref _Downloader, DownloaderID, x => x.ID, id => Service<IDownloadersService>().GetDownloaderByID(id)); }
            set { DownloaderID = value?.ID ?? 0; }
        }
        private IDownloader _Downloader;

        public int WallPDBootloaderID
        {
            get { return _WallPDBootloaderID; }
            set { _WallPDBootloaderID = value; _WallPDBootloader = null; }
        }
        private int _WallPDBootloaderID;

        public IBootloader WallPDBootloader
        {
            get { return Find(ref _WallPDBootloader, WallPDBootloaderID, x => x.ID, id => Service<IBootloadersService>().GetBootloaderByID(id)); }
            set { WallPDBootloaderID = value?.ID ?? 0; }
        }
        private IBootloader _WallPDBootloader;

        public int MobilePDBootloaderID
        {
            get { return _MobilePDBootloaderID; }
            set { _MobilePDBootloaderID = value; _MobilePDBootloader = null; }
        }
        private int _MobilePDBootloaderID;

        public IBootloader MobilePDBootloader
        {
            get { return Find(ref _MobilePDBootloader, MobilePDBootloaderID, x => x.ID, id => Service<IBootloadersService>().GetBootloaderByID(id)); }
            set { MobilePDBootloaderID = value?.ID ?? 0; }
        }
        private IBootloader _MobilePDBootloader;

        public int KeyFirmwareID
        {
            get { return _KeyFirmwareID; }
            set { _KeyFirmwareID = value; _KeyFirmware = null; }
        }
        private int _KeyFirmwareID;

        public IFirmware KeyFirmware
        {
            get { return Find(ref _KeyFirmware, KeyFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { KeyFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _KeyFirmware;

        public int SystemKeyFirmwareID
        {
            get { return _SystemKeyFirmwareID; }
            set { _SystemKeyFirmwareID = value; _SystemKeyFirmware = null; }
        }
        private int _SystemKeyFirmwareID;

        public IFirmware SystemKeyFirmware
        {
            get { return Find(ref _SystemKeyFirmware, SystemKeyFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { SystemKeyFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _SystemKeyFirmware;

        public int KeyBLEFirmwareID
        {
            get { return _KeyBLEFirmwareID; }
            set { _KeyBLEFirmwareID = value; _KeyBLEFirmware = null; }
        }
        private int _KeyBLEFirmwareID;

        public IFirmware KeyBLEFirmware
        {
            get { return Find(ref _KeyBLEFirmware, KeyBLEFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { KeyBLEFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _KeyBLEFirmware;

        public int SystemKeyBLEFirmwareID
        {
            get { return _SystemKeyBLEFirmwareID; }
            set { _SystemKeyBLEFirmwareID = value; _SystemKeyBLEFirmware = null; }
        }
        private int _SystemKeyBLEFirmwareID;

        public IFirmware SystemKeyBLEFirmware
        {
            get { return Find(ref _SystemKeyBLEFirmware, SystemKeyBLEFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { SystemKeyBLEFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _SystemKeyBLEFirmware;

        public int CylinderFirmwareID
        {
            get { return _CylinderFirmwareID; }
            set { _CylinderFirmwareID = value; _CylinderFirmware = null; }
        }
        private int _CylinderFirmwareID;

        public IFirmware CylinderFirmware
        {
            get { return Find(ref _CylinderFirmware, CylinderFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { CylinderFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _CylinderFirmware;

        public int WallPDFirmwareID
        {
            get { return _WallPDFirmwareID; }
            set { _WallPDFirmwareID = value; _WallPDFirmware = null; }
        }
        private int _WallPDFirmwareID;

        public IFirmware WallPDFirmware
        {
            get { return Find(ref _WallPDFirmware, WallPDFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { WallPDFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _WallPDFirmware;

        public int MobilePDFirmwareID
        {
            get { return _MobilePDFirmwareID; }
            set { _MobilePDFirmwareID = value; _MobilePDFirmware = null; }
        }
        private int _MobilePDFirmwareID;

        public IFirmware MobilePDFirmware
        {
            get { return Find(ref _MobilePDFirmware, MobilePDFirmwareID, x => x.ID, id => Service<IFirmwaresService>().GetFirmwareByID(id)); }
            set { MobilePDFirmwareID = value?.ID ?? 0; }
        }
        private IFirmware _MobilePDFirmware;

        public bool ForceDownloadingFirmware { get; set; }

        public int RecordVersion { get; set; }

        private static T Service<T>() => ClassFactory.Managers.ServiceManager().GetService<T>();

        private static T Find<T>(ref T cache, int id, Func<T, int> idOf, Func<int, T> finder) where T : class
        {
            if (cache == null || idOf(cache) != id)
            {
                cache = id <= 0 ? null : finder(id);
            }
            return cache;
        }
    }
}
