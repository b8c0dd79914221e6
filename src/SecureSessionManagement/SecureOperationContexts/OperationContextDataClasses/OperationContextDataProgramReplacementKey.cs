/*
 * Extends the shared replacement key context with the current master and replacement UIDs and IDs
 * and the token key's company, FCode, group and UID. It also adds a download attempt counter and
 * two flags that change while the operation runs. The constructor passes the shared arguments to
 * the base and stores the rest here.
 */
using CLIQAPI.Types.Diagnostics;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;

using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
	public class OperationContextDataProgramReplacementKey : OperationContextDataProgramReplacementKeyBase
	{
		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value.
		/// </summary>
		public MulticommandStatusProgramReplacementKey Status { get; set; }

		/// <summary>
		/// The zero and Unknown initializers on these eight properties are always overwritten by
		/// the constructor.
		/// </summary>
		public int CurrentMasterUID { get; set; } = 0;
		public int CurrentReplacementUID { get; set; } = 0;
		public int CurrentMasterID { get; set; } = 0;
		public int CurrentReplacementID { get; set; } = 0;

		public AACompanyCodeSO TokenKeyAACompany { get; set; } = AACompanyCodeSO.Unknown;
		public CLIQFCodeSO TokenKeyFCode { get; set; } = CLIQFCodeSO.Unknown;
		public int TokenKeyGroup { get; set; } = 0;
		public int TokenKeyUID { get; set; } = 0;
		public ElectronicProductVersionSO CurrentFirmwareVersion { get; set; } = new ElectronicProductVersionSO();
		/// <summary>
		/// Starts at zero and is not set by the constructor; only its setter changes it.
		/// </summary>
		public int DownloadFirmwareAttemps { get; set; } = 0;
		public bool IsNewDownloader { get; set; } = false;
		public bool RecoverElectronicKeyFromDownloaderOnly { get; set; } = false;

		/// <summary>
		/// Passes eighteen arguments to the base in the base's own order, which differs from this
		/// signature (the company code moves after the two indication delays), and stores the last
		/// eight here.
		/// </summary>
		public OperationContextDataProgramReplacementKey(int idAAKey, AACompanyCodeSO aaKeyCompanyCode, int aaKeyGroup,
			int aaKeyUID, string aaKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename,
			int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry,
			ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions,
			int[] listSizes, double secondsUTCOffset, int currentMasterUID, int currentReplacementUID, int currentMasterID,
			int currentReplacementID, AACompanyCodeSO tokenKeyAACompany, CLIQFCodeSO tokenKeyFCode, int tokenKeyGroup,
			int tokenKeyUID)
			:
			base(idAAKey, aaKeyGroup, aaKeyUID, keyHardTry, indicationDelayGoodConditions, indicationDelayBadConditions,
				aaKeyCompanyCode, firmwareVersion, aaKeyMarking, idElectronicProduct, idDownloader, idFirmware,
				downloaderFilename, firmwareFilename, aaOptions, cOptions, listSizes, secondsUTCOffset)
		{
			CurrentMasterUID = currentMasterUID;
			CurrentReplacementUID = currentReplacementUID;
			CurrentMasterID = currentMasterID;
			CurrentReplacementID = currentReplacementID;
			TokenKeyAACompany = tokenKeyAACompany;
			TokenKeyFCode = tokenKeyFCode;
			TokenKeyGroup = tokenKeyGroup;
			TokenKeyUID = tokenKeyUID;
		}
	}
}
