using System;
using System.ComponentModel;
using DataModel.Misc.ElectronicProducts;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.ElectronicProductsFeatures;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.Services;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Utilities;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// An electronic product of an installation. Installation, downloader, bootloader and firmware
	/// are looked up by their ids when read (none for id 0); the nested parts start empty, not
	/// null, so a conversion can write into them.
	/// </summary>
	public class ElectronicProduct : PropertyChangedNotifierSource, IElectronicProduct
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _Ref_IDInstallation;
		private int _Ref_IDDownloader;
		private int _Ref_IDBootloader;
		private int _Ref_IDFirmware;
		private int _ID;
		private ASICTypeSO _ASICType;
		private ElectronicProductTypeSO _ElectronicProductType;
		private string _Name;
		private int _Number;
		private int _Version;
		private IElectronicProductBoardInfo _BoardInfo = new ElectronicProductBoardInfo();
		private ICLIQListSizes _CLIQListSizes = new CLIQListSizes();
		private string _Notes;
		private bool _Deleted;
		private bool _Active;
		private bool _Assigned;
		private Guid _Guid;
		private IElectronicProductCreationInformation _CreationInformation = new ElectronicProductCreationInformation();
		private IElectronicProductRemotePDFeatures _ElectronicProductRemotePDFeatures = new ElectronicProductRemotePDFeatures();
		private IElectronicProductGeneralFeatures _ElectronicProductGeneralFeatures = new ElectronicProductGeneralFeatures();
		private IElectronicProductKeyFeatures _ElectronicProductKeyFeatures = new ElectronicProductKeyFeatures();
		private IElectronicProductCylFeatures _ElectronicProductCylFeatures = new ElectronicProductCylFeatures();
		private int _RecordVersion;

		private static T Service<T>() => Systems.System.ClassFactory.Managers.ServiceManager().GetService<T>();

		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; Changed(nameof(Installation)); } }
		public int Ref_IDDownloader { set { _Ref_IDDownloader = value; Changed(nameof(Downloader)); } }
		public int Ref_IDBootloader { set { _Ref_IDBootloader = value; Changed(nameof(Bootloader)); } }
		public int Ref_IDFirmware { set { _Ref_IDFirmware = value; Changed(nameof(Firmware)); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public IDownloader Downloader => _Ref_IDDownloader == 0 ? null : Service<IDownloadersService>().GetDownloaderByID(_Ref_IDDownloader);
		public IBootloader Bootloader => _Ref_IDBootloader == 0 ? null : Service<IBootloadersService>().GetBootloaderByID(_Ref_IDBootloader);
		public IFirmware Firmware => _Ref_IDFirmware == 0 ? null : Service<IFirmwaresService>().GetFirmwareByID(_Ref_IDFirmware);
		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public ASICTypeSO ASICType { get { return _ASICType; } set { _ASICType = value; Changed(nameof(ASICType)); } }
		public ElectronicProductTypeSO ElectronicProductType { get { return _ElectronicProductType; } set { _ElectronicProductType = value; Changed(nameof(ElectronicProductType)); } }
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public int Number { get { return _Number; } set { _Number = value; Changed(nameof(Number)); } }
		public int Version { get { return _Version; } set { _Version = value; Changed(nameof(Version)); } }
		public IElectronicProductBoardInfo BoardInfo { get { return _BoardInfo; } set { _BoardInfo = value; Changed(nameof(BoardInfo)); } }
		public ICLIQListSizes CLIQListSizes { get { return _CLIQListSizes; } set { _CLIQListSizes = value; Changed(nameof(CLIQListSizes)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public bool Active { get { return _Active; } set { _Active = value; Changed(nameof(Active)); } }
		public bool Assigned { get { return _Assigned; } set { _Assigned = value; Changed(nameof(Assigned)); } }
		public Guid Guid { get { return _Guid; } set { _Guid = value; Changed(nameof(Guid)); } }
		public IElectronicProductCreationInformation CreationInformation { get { return _CreationInformation; } set { _CreationInformation = value; Changed(nameof(CreationInformation)); } }
		public IElectronicProductRemotePDFeatures ElectronicProductRemotePDFeatures { get { return _ElectronicProductRemotePDFeatures; } set { _ElectronicProductRemotePDFeatures = value; Changed(nameof(ElectronicProductRemotePDFeatures)); } }
		public IElectronicProductGeneralFeatures ElectronicProductGeneralFeatures { get { return _ElectronicProductGeneralFeatures; } set { _ElectronicProductGeneralFeatures = value; Changed(nameof(ElectronicProductGeneralFeatures)); } }
		public IElectronicProductKeyFeatures ElectronicProductKeyFeatures { get { return _ElectronicProductKeyFeatures; } set { _ElectronicProductKeyFeatures = value; Changed(nameof(ElectronicProductKeyFeatures)); } }
		public IElectronicProductCylFeatures ElectronicProductCylFeatures { get { return _ElectronicProductCylFeatures; } set { _ElectronicProductCylFeatures = value; Changed(nameof(ElectronicProductCylFeatures)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }

		event PropertyChangedEventHandler IElectronicProduct.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IElectronicProduct Clone()
		{
			IElectronicProduct output = new ElectronicProduct();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The nested parts are copied into new objects.
		/// </summary>
		public void CopyTo(IElectronicProduct target)
		{
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.Ref_IDDownloader = _Ref_IDDownloader;
			target.Ref_IDBootloader = _Ref_IDBootloader;
			target.Ref_IDFirmware = _Ref_IDFirmware;
			target.ID = ID;
			target.ASICType = ASICType;
			target.ElectronicProductType = ElectronicProductType;
			target.Name = Name;
			target.Number = Number;
			target.Version = Version;
			target.BoardInfo = BoardInfo?.Clone();
			target.CLIQListSizes = CLIQListSizes?.Clone();
			target.Notes = Notes;
			target.Deleted = Deleted;
			target.Active = Active;
			target.Assigned = Assigned;
			target.Guid = Guid;
			target.CreationInformation = CreationInformation?.Clone();
			target.ElectronicProductRemotePDFeatures = ElectronicProductRemotePDFeatures?.Clone();
			target.ElectronicProductGeneralFeatures = ElectronicProductGeneralFeatures?.Clone();
			target.ElectronicProductKeyFeatures = ElectronicProductKeyFeatures?.Clone();
			target.ElectronicProductCylFeatures = ElectronicProductCylFeatures?.Clone();
			target.RecordVersion = RecordVersion;
		}
	}
}
