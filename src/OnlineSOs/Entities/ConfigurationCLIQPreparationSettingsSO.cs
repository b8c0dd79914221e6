/*
 * Serializable set of ids that pick the downloader, the bootloaders and the firmware images for
 * each device kind. It also has a flag to force firmware download and a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationCLIQPreparationSettingsSO
	{
		[DataMember]
		public int DownloaderID { get; set; }

		[DataMember]
		public int WallPDBootloaderID { get; set; }

		[DataMember]
		public int MobilePDBootloaderID { get; set; }

		[DataMember]
		public int KeyFirmwareID { get; set; }

		[DataMember]
		public int SystemKeyFirmwareID { get; set; }

		/// <summary>
		/// The BLE firmware ids are set apart from KeyFirmwareID and SystemKeyFirmwareID, so one
		/// plain and one BLE image can be chosen for each key kind.
		/// </summary>
		[DataMember]
		public int KeyBLEFirmwareID { get; set; }

		[DataMember]
		public int SystemKeyBLEFirmwareID { get; set; }

		[DataMember]
		public int CylinderFirmwareID { get; set; }

		[DataMember]
		public int WallPDFirmwareID { get; set; }

		[DataMember]
		public int MobilePDFirmwareID { get; set; }

		/// <summary>
		/// A single flag that is not linked to any of the ids above.
		/// </summary>
		[DataMember]
		public bool ForceDownloadingFirmware { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
