using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// A bootloader binary stored for an installation.
	/// </summary>
	public class Bootloader : ElectronicProductBinary, IBootloader
	{
		public static IClassFactory ClassFactory { get; set; }

		private BootloaderType _BootloaderType;

		public BootloaderType BootloaderType { get { return _BootloaderType; } set { _BootloaderType = value; Changed(nameof(BootloaderType)); } }

		event PropertyChangedEventHandler IBootloader.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IBootloader Clone()
		{
			IBootloader output = new Bootloader();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The target must be a Bootloader, as every IBootloader is.
		/// </summary>
		public void CopyTo(IBootloader target)
		{
			CopyBinaryTo((Bootloader)target);
			target.BootloaderType = BootloaderType;
		}
	}
}
