/*
 * Operations a token key authentication can be carried out for. Each name also exists in
 * MulticommandOperation but with another number, for example OpenSystem, 2 here and 10 there, so a
 * cast between the two picks a wrong operation.
 */
namespace OnlineSOs.Enumerations.UserAuthentication
{
	public enum AuthenticateTokenKeySubOperation
	{
		GetKeyGroupLockchartFragment = 1,

		OpenSystem = 2,

		/// <summary>
		/// Value 3 has no member; 13 and 17 are skipped as well.
		/// </summary>
		DeleteElectronicProduct = 4,

		CreateElectronicProduct = 5,

		DeleteSystem = 6,

		GetAuditEventsRange = 7,

		PublishSystem = 8,

		DeletePublishingRequest = 9,

		TransferSystemsToReseller = 10,

		CreateMasterCKey = 11,

		LockchartUpdateAccess = 12,

		GetKeyLockchartFragmentForExpandedKeyGroup = 14,

		WipeElement = 15,

		OpenResellerSystemByFactory = 16,

		RequestManualBackup = 18,

		DeleteBackupRequest = 19,

		RequestRestoreBackup = 20,

		ExportElectronicProducts = 21,

		ImportElectronicProducts = 22,

		GetSIQFileContent = 23,

		GetKeyAndCylinderGroupLockchartFragment = 24,

		GetKeyGroupLockchartFragmentForExpandedCylinderGroup = 25,

		GetCylinderGroupLockchartFragmentForExpandedKeyGroup = 26,

		GetLockchartFragmentForExpandedGroups = 27,
	}
}
