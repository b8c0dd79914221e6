/*
 * Lists the operations that can follow a token-key authentication, plus two extensions that
 * classify them. ToMulticommandOperation maps each sub-operation to the MulticommandOperation of
 * the same name and falls back to None. ToTokenKeyAuthenticationRequired reports whether a
 * sub-operation needs token-key authentication. The two switches are separate, so a new member
 * must be added to both; if it is left out of either, it quietly gets None or false.
 */
using OnlineSOs.Enumerations.SecureServer;

namespace OnlineSOs.Enumerations.UserAuthentication
{
	public enum AuthenticateTokenKeySubOperation
	{
		/// <summary>
		/// None is the zero value, so an unset or defaulted field reads as None, which maps to
		/// MulticommandOperation.None and to false.
		/// </summary>
		None = 0,

		GetKeyGroupLockchartFragment = 1,
		OpenSystem = 2,
		DeleteElectronicProduct = 3,
		CreateElectronicProduct = 4,
		DeleteSystem = 5,
		GetAuditEventsRange = 6,
		PublishSystem = 7,
		DeletePublishingRequest = 8,
		TransferSystemsToReseller = 9,
		CreateMasterCKey = 10,
		LockchartUpdateAccess = 11,
		GetKeyLockchartFragmentForExpandedKeyGroup = 12,
		GetKeyAndCylinderGroupLockchartFragment = 13,
		WipeElement = 14,
		OpenResellerSystemByFactory = 15,
		RequestManualBackup = 16,
		DeleteBackupRequest = 17,
		RequestRestoreBackup = 18,
		ExportElectronicProducts = 19,
		ImportElectronicProducts = 20,
		/// <summary>
		/// No member uses 21. Casting 21 to this enum gives an unnamed value, which both extension
		/// methods send to their default branches.
		/// </summary>
		GetKeyGroupLockchartFragmentForExpandedCylinderGroup = 22,
		GetCylinderGroupLockchartFragmentForExpandedKeyGroup = 23,
		GetLockchartFragmentForExpandedGroups = 24
	};

	public static class AuthenticateTokenKeySubOperationExtension
	{
		/// <summary>
		/// Each named case returns the MulticommandOperation member with the same name. None and
		/// any undefined numeric value fall to the default and also yield
		/// MulticommandOperation.None, so a caller cannot tell an unknown input from None.
		/// </summary>
		public static MulticommandOperation ToMulticommandOperation(this AuthenticateTokenKeySubOperation subOperation)
		{
			switch (subOperation)
			{
				// The mapping uses explicit cases rather than numeric casts, so the two enums do
				// not need to share numbers.
				case AuthenticateTokenKeySubOperation.GetKeyGroupLockchartFragment:
					return MulticommandOperation.GetKeyGroupLockchartFragment;
				case AuthenticateTokenKeySubOperation.OpenSystem:
					return MulticommandOperation.OpenSystem;
				case AuthenticateTokenKeySubOperation.DeleteElectronicProduct:
					return MulticommandOperation.DeleteElectronicProduct;
				case AuthenticateTokenKeySubOperation.CreateElectronicProduct:
					return MulticommandOperation.CreateElectronicProduct;
				case AuthenticateTokenKeySubOperation.DeleteSystem:
					return MulticommandOperation.DeleteSystem;
				case AuthenticateTokenKeySubOperation.GetAuditEventsRange:
					return MulticommandOperation.GetAuditEventsRange;
				case AuthenticateTokenKeySubOperation.PublishSystem:
					return MulticommandOperation.PublishSystem;
				case AuthenticateTokenKeySubOperation.DeletePublishingRequest:
					return MulticommandOperation.DeletePublishingRequest;
				case AuthenticateTokenKeySubOperation.TransferSystemsToReseller:
					return MulticommandOperation.TransferSystemsToReseller;
				case AuthenticateTokenKeySubOperation.CreateMasterCKey:
					return MulticommandOperation.CreateMasterCKey;
				case AuthenticateTokenKeySubOperation.LockchartUpdateAccess:
					return MulticommandOperation.LockchartUpdateAccess;
				case AuthenticateTokenKeySubOperation.GetKeyLockchartFragmentForExpandedKeyGroup:
					return MulticommandOperation.GetKeyLockchartFragmentForExpandedKeyGroup;
				case AuthenticateTokenKeySubOperation.GetKeyAndCylinderGroupLockchartFragment:
					return MulticommandOperation.GetKeyAndCylinderGroupLockchartFragment;
				case AuthenticateTokenKeySubOperation.WipeElement:
					return MulticommandOperation.WipeElement;
				case AuthenticateTokenKeySubOperation.OpenResellerSystemByFactory:
					return MulticommandOperation.OpenResellerSystemByFactory;
				case AuthenticateTokenKeySubOperation.RequestManualBackup:
					return MulticommandOperation.RequestManualBackup;
				case AuthenticateTokenKeySubOperation.DeleteBackupRequest:
					return MulticommandOperation.DeleteBackupRequest;
				case AuthenticateTokenKeySubOperation.RequestRestoreBackup:
					return MulticommandOperation.RequestRestoreBackup;
                case AuthenticateTokenKeySubOperation.ExportElectronicProducts:
                    return MulticommandOperation.ExportElectronicProducts;
                case AuthenticateTokenKeySubOperation.ImportElectronicProducts:
                    return MulticommandOperation.ImportElectronicProducts;
                case AuthenticateTokenKeySubOperation.GetKeyGroupLockchartFragmentForExpandedCylinderGroup:
					return MulticommandOperation.GetKeyGroupLockchartFragmentForExpandedCylinderGroup;
				case AuthenticateTokenKeySubOperation.GetCylinderGroupLockchartFragmentForExpandedKeyGroup:
					return MulticommandOperation.GetCylinderGroupLockchartFragmentForExpandedKeyGroup;
				case AuthenticateTokenKeySubOperation.GetLockchartFragmentForExpandedGroups:
					return MulticommandOperation.GetLockchartFragmentForExpandedGroups;
				default:
					return MulticommandOperation.None;
			}
		}

		/// <summary>
		/// Returns true for 16 of the 23 named members. GetKeyAndCylinderGroupLockchartFragment,
		/// PublishSystem, DeletePublishingRequest, DeleteBackupRequest and the three fragment
		/// operations numbered 22 to 24 are not listed, so they return false, as do None and
		/// undefined values.
		/// </summary>
		public static bool ToTokenKeyAuthenticationRequired(this AuthenticateTokenKeySubOperation subOperation)
		{
			switch (subOperation)
			{
				case AuthenticateTokenKeySubOperation.GetKeyGroupLockchartFragment:
				case AuthenticateTokenKeySubOperation.LockchartUpdateAccess:
				case AuthenticateTokenKeySubOperation.GetKeyLockchartFragmentForExpandedKeyGroup:
				case AuthenticateTokenKeySubOperation.OpenSystem:
				case AuthenticateTokenKeySubOperation.DeleteElectronicProduct:
				case AuthenticateTokenKeySubOperation.CreateElectronicProduct:
				case AuthenticateTokenKeySubOperation.DeleteSystem:
				case AuthenticateTokenKeySubOperation.GetAuditEventsRange:
				case AuthenticateTokenKeySubOperation.TransferSystemsToReseller:
				case AuthenticateTokenKeySubOperation.CreateMasterCKey:
				case AuthenticateTokenKeySubOperation.WipeElement:
				case AuthenticateTokenKeySubOperation.OpenResellerSystemByFactory:
				case AuthenticateTokenKeySubOperation.RequestManualBackup:
				case AuthenticateTokenKeySubOperation.RequestRestoreBackup:
				case AuthenticateTokenKeySubOperation.ExportElectronicProducts:
				case AuthenticateTokenKeySubOperation.ImportElectronicProducts:
					return true;
				default:
					return false;
			}
		}
	}
}
