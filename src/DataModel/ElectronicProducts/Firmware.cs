using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using DataModel.Misc.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.FirmwareFeatures;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// A firmware binary stored for an installation, with the ASIC it runs on and its features;
	/// the features start empty, not null.
	/// </summary>
	public class Firmware : ElectronicProductBinary, IFirmware
	{
		public static IClassFactory ClassFactory { get; set; }

		private FirmwareType _FirmwareType;
		private ASICType _ASICType;
		private IFirmwareFeatures _Features = new FirmwareFeatures();

		public FirmwareType FirmwareType { get { return _FirmwareType; } set { _FirmwareType = value; Changed(nameof(FirmwareType)); } }

		public ASICType ASICType { get { return _ASICType; } set { _ASICType = value; Changed(nameof(ASICType)); } }
		public IFirmwareFeatures Features { get { return _Features; } set { _Features = value; Changed(nameof(Features)); } }

		event PropertyChangedEventHandler IFirmware.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IFirmware Clone()
		{
			IFirmware output = new Firmware();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The target must be a Firmware, as every IFirmware is.
		/// </summary>
		public void CopyTo(IFirmware target)
		{
			CopyBinaryTo((Firmware)target);
			target.FirmwareType = FirmwareType;
			target.ASICType = ASICType;
			target.Features = Features?.Clone();
		}
	}
}
