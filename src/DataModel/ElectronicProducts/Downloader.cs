using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// A downloader binary stored for an installation.
	/// </summary>
	public class Downloader : ElectronicProductBinary, IDownloader
	{
		public static IClassFactory ClassFactory { get; set; }

		private DownloaderType _DownloaderType;

		public DownloaderType DownloaderType { get { return _DownloaderType; } set { _DownloaderType = value; Changed(nameof(DownloaderType)); } }

		event PropertyChangedEventHandler IDownloader.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IDownloader Clone()
		{
			IDownloader output = new Downloader();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The target must be a Downloader, as every IDownloader is.
		/// </summary>
		public void CopyTo(IDownloader target)
		{
			CopyBinaryTo((Downloader)target);
			target.DownloaderType = DownloaderType;
		}
	}
}
