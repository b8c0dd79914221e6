/*
 * Replacement key context for paper keys, which reuses the shared base arguments and adds a slave
 * identity, two random-number buffers and the UIDs of keys to delete.
 */
using System.Security.Cryptography;
using CLIQAPI.Types.Diagnostics;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
	public class OperationContextDataProgramReplacementKeyForPaperKeys : OperationContextDataProgramReplacementKeyBase
	{
		/// <summary>
		/// Status, slave identity and random numbers have no initializers, so they start at the
		/// enum's zero value and at null.
		/// </summary>
		public MulticommandStatusProgramReplacementKeyForPaperKeys Status { get; set; }

		public CLIQAPIElementIdentityExtended SlaveID { get; set; }
		public byte[] RandomNumber1 { get; set; }
		public byte[] RandomNumber2 { get; set; }
		/// <summary>
		/// Has a getter only, so it can be set only in the constructor. The array is stored by
		/// reference, so later changes to the caller's array show here, and a null argument passes
		/// through.
		/// </summary>
		public int[] KeysToDeleteUids { get; }

		public OperationContextDataProgramReplacementKeyForPaperKeys(int idAAKey, AACompanyCodeSO aaKeyCompanyCode, int aaKeyGroup, int aaKeyUID, string aaKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename,
			int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions,
			ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, double secondsUTCOffset, int[] keysToDeleteUids)
			: base(idAAKey, aaKeyGroup, aaKeyUID, keyHardTry, indicationDelayGoodConditions, indicationDelayBadConditions, aaKeyCompanyCode, firmwareVersion, aaKeyMarking, idElectronicProduct, idDownloader, idFirmware,
			downloaderFilename, firmwareFilename, aaOptions, cOptions, listSizes, secondsUTCOffset)
		{
			KeysToDeleteUids = keysToDeleteUids;
		}
	}
}
