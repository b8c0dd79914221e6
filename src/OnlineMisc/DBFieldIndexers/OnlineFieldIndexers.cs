/*
 * Keeps one lazily created, shared instance of each database field indexer type, so callers across
 * the program reuse one object instead of building their own. Every public static property works
 * the same way. On first read it finds its private backing field null, builds the indexer with its
 * parameterless constructor, stores it and returns it. Every later read returns that stored
 * object. No field is ever set back to null, so an instance stays for the life of the static
 * class. SessionsFieldIndexer is the one type held as eight separate instances behind eight
 * properties.
 */
using DBFieldIndexers;

namespace OnlineMisc.DBFieldIndexers
{
	/// <summary>
	/// Being static, the class has no instances and no constructor. Its fields start as null and
	/// are filled only when their getters are read, so an indexer that is never read is never
	/// built.
	/// </summary>
	public static class OnlineFieldIndexers
	{
		/// <summary>
		/// Each backing field is private and is assigned only by its own getter below. Reading the
		/// property is therefore the only way to obtain or create that object.
		/// </summary>
		private static SessionsFieldIndexer _SessionsDBFieldIndexer;
		/// <summary>
		/// This and the six fields that follow are further SessionsFieldIndexer slots. Together
		/// with _SessionsDBFieldIndexer they give eight distinct objects of one type, told apart
		/// only by the field that holds each.
		/// </summary>
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForUserRights;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForInstallationRights;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForUserRightsAndInstallationRights;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerAndContextData;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForUserRightsAndContextData;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForInstallationRightsAndContextData;
		private static SessionsFieldIndexer _SessionsDBFieldIndexerForUserRightsAndInstallationRightsAndContextData;
		private static UsersFieldIndexer _UsersDBFieldIndexer;
		private static InstallationFieldIndexer _InstallationDBFieldIndexer;
		private static UserRightsFieldIndexer _UserRightsDBFieldIndexer;
		private static CustomersFieldIndexer _CustomersDBFieldIndexer;
		/// <summary>
		/// The type is named SystemsFieldIndxer, without a second e, and every reference must use
		/// that exact spelling.
		/// </summary>
		private static SystemsFieldIndxer _SystemsDBFieldIndexer;
		private static EncryptionKeysFieldIndexer _EncryptionKeysDBFieldIndexer;
		private static BrandingCodesFieldIndexer _BrandingCodesDBFieldIndexer;
		private static AAKeysFieldIndexer _AAKeysDBFieldIndexer;
		private static ResellersFieldIndexer _ResellersDBFieldIndexer;
		private static DownloadersFieldIndexer _DownloadersDBFieldIndexer;
		private static BootloadersFieldIndexer _BootloadersDBFieldIndexer;
		private static ElectronicProductsBinaryDataFieldIndexer _ElectronicProductsBinaryDataDBFieldIndexer;
		private static SystemCYMENEXGeneratorFieldIndexer _SystemCYMENEXGeneratorDBFieldIndexer;
		private static SystemIDCardsFieldIndexer _SystemIDCardsDBFieldIndexer;
		private static FirmwaresFieldIndexer _FirmwaresDBFieldIndexer;
		private static ElectronicProductsFieldIndexer _ElectronicProductsDBFieldIndexer;
		private static VersionFileFieldIndexer _VersionFileDBFieldIndexer;
		private static VersionsFieldIndexer _VersionsDBFieldIndexer;
		private static SetupOptionsFieldIndexer _SetupOptionsDBFieldIndexer;
		private static ConfigurationServerEmailFieldIndexer _ConfigurationServerEmailDBFieldIndexer;
		private static ConfigurationSecureDatabaseFieldIndexer _ConfigurationSecureDatabaseDBFieldIndexer;
		private static ConfigurationPreselectedElectronicProductsFieldIndexer _ConfigurationPreselectedElectronicProductsDBFieldIndexer;
		private static ConfigurationDCSFieldIndexer _ConfigurationDCSDBFieldIndexer;
		private static ElectronicKeysFieldIndexer _ElectronicKeysDBFieldIndexer;
		private static RemotePDsFieldIndexer _RemotePDsDBFieldIndexer;
		private static KeyGroupsFieldIndexer _KeyGroupsDBFieldIndexer;
		private static CKeysFieldIndexer _CKeysDBFieldIndexer;
		private static MechanicalPositionsFieldIndexer _MechanicalPositionsDBFieldIndexer;
		private static ConfigurationRequiredClientVersionFieldIndexer _ConfigurationRequiredClientVersionDBFieldIndexer;
		private static ConfigurationCLIQPreparationSettingsFieldIndexer _ConfigurationCLIQPreparationSettingsDBFieldIndexer;
		private static ConfigurationCLIQPreparationClientVersionFieldIndexer _ConfigurationCLIQPreparationClientVersionFieldIndexer;
		private static KeyAccessesFieldIndexer _KeyAccessesDBFieldIndexer;
		private static PublishingRequestsFieldIndexer _PublishingRequestsFieldIndexer;
		private static MaintenanceFieldIndexer _MaintenanceFieldIndexer;
		private static EULAManagementFieldIndexer _EULAManagementFieldIndexer;
		private static BackupRequestsFieldIndexer _BackupRequestsFieldIndexer;
		private static SystemCountersFieldIndexer _SystemCountersFieldIndexer;
		private static BackupsInformationDBFieldIndexer _BackupsInformationDBFieldIndexer;
		/// <summary>
		/// The type name says Backups while this field and its property say Backup, so a text
		/// search for one spelling misses the other.
		/// </summary>
		private static ConfigurationAutomaticBackupsSettingsFieldIndexer _ConfigurationAutomaticBackupSettingsDBFieldIndexer;
		private static RestoreRequestsFieldIndexer _RestoreRequestsFieldIndexer;
		/// <summary>
		/// The only lower-case backing field, and its type ends in ListIndexer rather than
		/// FieldIndexer. Its property is named RebuildBackupInfoFieldIndexer, so field, type and
		/// property names all differ.
		/// </summary>
		private static RebuildBackupInfoListIndexer _rebuildBackupInfoListIndexer;
		private static SearchMarkingsInSystemsFieldIndexer _SearchMarkingsInSystemsFieldIndexer;
		private static SearchCustomersFieldIndexer _SearchCustomersFieldIndexer;

		/// <summary>
		/// Trace: on the first read _SessionsDBFieldIndexer is null, so a new SessionsFieldIndexer
		/// is built and stored. On the second read the field is non-null, the branch is skipped and
		/// the same reference comes back. Both reads are reference-equal.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexer
		{
			get
			{
				// This null test alone decides whether to construct. Because the field is never
				// cleared, in sequential use the constructor runs once and every later read skips
				// it.
				if (_SessionsDBFieldIndexer == null)
				{
					// Nothing is passed to the constructor. Any setup the indexer needs must
					// happen inside its own constructor or be done by callers after first access.
					_SessionsDBFieldIndexer = new SessionsFieldIndexer();
				}
				// Callers all receive the same object, so a change one caller makes to it is seen
				// by every later caller of this property.
				return _SessionsDBFieldIndexer;
			}
		}

		/// <summary>
		/// Same pattern but a separate backing field. This returns a different SessionsFieldIndexer
		/// object from SessionsDBFieldIndexer, even though both are built identically.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexerAndContextData
		{
			get
			{
				if (_SessionsDBFieldIndexerAndContextData == null)
				{
					_SessionsDBFieldIndexerAndContextData = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerAndContextData;
			}
		}

		/// <summary>
		/// Its own object again: state placed in this instance is not seen through the other seven
		/// session properties.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexerForUserRightsAndInstallationRights
		{
			get
			{
				if (_SessionsDBFieldIndexerForUserRightsAndInstallationRights == null)
				{
					_SessionsDBFieldIndexerForUserRightsAndInstallationRights = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForUserRightsAndInstallationRights;
			}
		}

		/// <summary>
		/// Like the other session variants it gets a distinct instance. Any difference in how it
		/// behaves comes from what callers do with it, since its construction here matches the
		/// rest.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexerForUserRightsAndInstallationRightsAndContextData
		{
			get
			{
				if (_SessionsDBFieldIndexerForUserRightsAndInstallationRightsAndContextData == null)
				{
					_SessionsDBFieldIndexerForUserRightsAndInstallationRightsAndContextData = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForUserRightsAndInstallationRightsAndContextData;
			}
		}

		/// <summary>
		/// The session properties are declared in a different order from their fields above. Fields
		/// and getters pair by name, not by position, so reordering either list changes nothing.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexerForUserRights
		{
			get
			{
				if (_SessionsDBFieldIndexerForUserRights == null)
				{
					_SessionsDBFieldIndexerForUserRights = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForUserRights;
			}
		}

		public static SessionsFieldIndexer SessionsDBFieldIndexerForUserRightsAndContextData
		{
			get
			{
				if (_SessionsDBFieldIndexerForUserRightsAndContextData == null)
				{
					_SessionsDBFieldIndexerForUserRightsAndContextData = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForUserRightsAndContextData;
			}
		}

		public static SessionsFieldIndexer SessionsDBFieldIndexerForInstallationRights
		{
			get
			{
				if (_SessionsDBFieldIndexerForInstallationRights == null)
				{
					_SessionsDBFieldIndexerForInstallationRights = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForInstallationRights;
			}
		}

		/// <summary>
		/// Last of the eight session variants. A new variant needs both a new backing field and a
		/// getter of this shape, because no collection or factory ties them together.
		/// </summary>
		public static SessionsFieldIndexer SessionsDBFieldIndexerForInstallationRightsAndContextData
		{
			get
			{
				if (_SessionsDBFieldIndexerForInstallationRightsAndContextData == null)
				{
					_SessionsDBFieldIndexerForInstallationRightsAndContextData = new SessionsFieldIndexer();
				}
				return _SessionsDBFieldIndexerForInstallationRightsAndContextData;
			}
		}

		/// <summary>
		/// From here on each property serves its own indexer type, one instance per type.
		/// </summary>
		public static UserRightsFieldIndexer UserRightsDBFieldIndexer
		{
			get
			{
				if (_UserRightsDBFieldIndexer == null)
				{
					_UserRightsDBFieldIndexer = new UserRightsFieldIndexer();
				}
				return _UserRightsDBFieldIndexer;
			}
		}

		/// <summary>
		/// Reading this never constructs any other indexer. Each getter touches only its own field.
		/// </summary>
		public static UsersFieldIndexer UsersDBFieldIndexer
		{
			get
			{
				if (_UsersDBFieldIndexer == null)
				{
					_UsersDBFieldIndexer = new UsersFieldIndexer();
				}
				return _UsersDBFieldIndexer;
			}
		}

		public static InstallationFieldIndexer InstallationDBFieldIndexer
		{
			get
			{
				if (_InstallationDBFieldIndexer == null)
				{
					_InstallationDBFieldIndexer = new InstallationFieldIndexer();
				}
				return _InstallationDBFieldIndexer;
			}
		}

		public static CustomersFieldIndexer CustomersDBFieldIndexer
		{
			get
			{
				if (_CustomersDBFieldIndexer == null)
				{
					_CustomersDBFieldIndexer = new CustomersFieldIndexer();
				}
				return _CustomersDBFieldIndexer;
			}
		}

		/// <summary>
		/// The property is spelled SystemsDBFieldIndexer while the type and field keep the
		/// SystemsFieldIndxer spelling.
		/// </summary>
		public static SystemsFieldIndxer SystemsDBFieldIndexer
		{
			get
			{
				if (_SystemsDBFieldIndexer == null)
				{
					_SystemsDBFieldIndexer = new SystemsFieldIndxer();
				}
				return _SystemsDBFieldIndexer;
			}
		}

		public static EncryptionKeysFieldIndexer EncryptionKeysDBFieldIndexer
		{
			get
			{
				if (_EncryptionKeysDBFieldIndexer == null)
				{
					_EncryptionKeysDBFieldIndexer = new EncryptionKeysFieldIndexer();
				}
				return _EncryptionKeysDBFieldIndexer;
			}
		}

		public static BrandingCodesFieldIndexer BrandingCodesDBFieldIndexer
		{
			get
			{
				if (_BrandingCodesDBFieldIndexer == null)
				{
					_BrandingCodesDBFieldIndexer = new BrandingCodesFieldIndexer();
				}
				return _BrandingCodesDBFieldIndexer;
			}
		}

		public static AAKeysFieldIndexer AAKeysDBFieldIndexer
		{
			get
			{
				if (_AAKeysDBFieldIndexer == null)
				{
					_AAKeysDBFieldIndexer = new AAKeysFieldIndexer();
				}
				return _AAKeysDBFieldIndexer;
			}
		}

		/// <summary>
		/// The getters do not follow the field declaration order. ElectronicKeys and RemotePDs are
		/// declared lower among the fields but read here, which is harmless since each getter
		/// stands alone.
		/// </summary>
		public static ElectronicKeysFieldIndexer ElectronicKeysDBFieldIndexer
		{
			get
			{
				if (_ElectronicKeysDBFieldIndexer == null)
				{
					_ElectronicKeysDBFieldIndexer = new ElectronicKeysFieldIndexer();
				}
				return _ElectronicKeysDBFieldIndexer;
			}
		}

		public static RemotePDsFieldIndexer RemotePDsDBFieldIndexer
		{
			get
			{
				if (_RemotePDsDBFieldIndexer == null)
				{
					_RemotePDsDBFieldIndexer = new RemotePDsFieldIndexer();
				}
				return _RemotePDsDBFieldIndexer;
			}
		}

		public static ResellersFieldIndexer ResellersDBFieldIndexer
		{
			get
			{
				if (_ResellersDBFieldIndexer == null)
				{
					_ResellersDBFieldIndexer = new ResellersFieldIndexer();
				}
				return _ResellersDBFieldIndexer;
			}
		}

		public static DownloadersFieldIndexer DownloadersDBFieldIndexer
		{
			get
			{
				if (_DownloadersDBFieldIndexer == null)
				{
					_DownloadersDBFieldIndexer = new DownloadersFieldIndexer();
				}
				return _DownloadersDBFieldIndexer;
			}
		}

		public static BootloadersFieldIndexer BootloadersDBFieldIndexer
		{
			get
			{
				if (_BootloadersDBFieldIndexer == null)
				{
					_BootloadersDBFieldIndexer = new BootloadersFieldIndexer();
				}
				return _BootloadersDBFieldIndexer;
			}
		}

		public static ElectronicProductsBinaryDataFieldIndexer ElectronicProductsBinaryDataDBFieldIndexer
		{
			get
			{
				if (_ElectronicProductsBinaryDataDBFieldIndexer == null)
				{
					_ElectronicProductsBinaryDataDBFieldIndexer = new ElectronicProductsBinaryDataFieldIndexer();
				}
				return _ElectronicProductsBinaryDataDBFieldIndexer;
			}
		}

		public static SystemCYMENEXGeneratorFieldIndexer SystemCYMENEXGeneratorDBFieldIndexer
		{
			get
			{
				if (_SystemCYMENEXGeneratorDBFieldIndexer == null)
				{
					_SystemCYMENEXGeneratorDBFieldIndexer = new SystemCYMENEXGeneratorFieldIndexer();
				}
				return _SystemCYMENEXGeneratorDBFieldIndexer;
			}
		}

		public static SystemIDCardsFieldIndexer SystemIDCardsDBFieldIndexer
		{
			get
			{
				if (_SystemIDCardsDBFieldIndexer == null)
				{
					_SystemIDCardsDBFieldIndexer = new SystemIDCardsFieldIndexer();
				}
				return _SystemIDCardsDBFieldIndexer;
			}
		}

		public static FirmwaresFieldIndexer FirmwaresDBFieldIndexer
		{
			get
			{
				if (_FirmwaresDBFieldIndexer == null)
				{
					_FirmwaresDBFieldIndexer = new FirmwaresFieldIndexer();
				}
				return _FirmwaresDBFieldIndexer;
			}
		}

		public static ElectronicProductsFieldIndexer ElectronicProductsDBFieldIndexer
		{
			get
			{
				if (_ElectronicProductsDBFieldIndexer == null)
				{
					_ElectronicProductsDBFieldIndexer = new ElectronicProductsFieldIndexer();
				}
				return _ElectronicProductsDBFieldIndexer;
			}
		}

		public static VersionFileFieldIndexer VersionFileDBFieldIndexer
		{
			get
			{
				if (_VersionFileDBFieldIndexer == null)
				{
					_VersionFileDBFieldIndexer = new VersionFileFieldIndexer();
				}
				return _VersionFileDBFieldIndexer;
			}
		}

		/// <summary>
		/// VersionsFieldIndexer and VersionFileFieldIndexer above are different types with separate
		/// fields. Reading one leaves the other unbuilt.
		/// </summary>
		public static VersionsFieldIndexer VersionsDBFieldIndexer
		{
			get
			{
				if (_VersionsDBFieldIndexer == null)
				{
					_VersionsDBFieldIndexer = new VersionsFieldIndexer();
				}
				return _VersionsDBFieldIndexer;
			}
		}

		public static SetupOptionsFieldIndexer SetupOptionsDBFieldIndexer
		{
			get
			{
				if (_SetupOptionsDBFieldIndexer == null)
				{
					_SetupOptionsDBFieldIndexer = new SetupOptionsFieldIndexer();
				}
				return _SetupOptionsDBFieldIndexer;
			}
		}

		/// <summary>
		/// Each Configuration getter builds an object of its own type only, and nothing links them.
		/// Reading one configuration indexer never constructs another.
		/// </summary>
		public static ConfigurationServerEmailFieldIndexer ConfigurationServerEmailDBFieldIndexer
		{
			get
			{
				if (_ConfigurationServerEmailDBFieldIndexer == null)
				{
					_ConfigurationServerEmailDBFieldIndexer = new ConfigurationServerEmailFieldIndexer();
				}
				return _ConfigurationServerEmailDBFieldIndexer;
			}
		}

		public static ConfigurationSecureDatabaseFieldIndexer ConfigurationSecureDatabaseDBFieldIndexer
		{
			get
			{
				if (_ConfigurationSecureDatabaseDBFieldIndexer == null)
				{
					_ConfigurationSecureDatabaseDBFieldIndexer = new ConfigurationSecureDatabaseFieldIndexer();
				}
				return _ConfigurationSecureDatabaseDBFieldIndexer;
			}
		}

		public static ConfigurationPreselectedElectronicProductsFieldIndexer ConfigurationPreselectedElectronicProductsDBFieldIndexer
		{
			get
			{
				if (_ConfigurationPreselectedElectronicProductsDBFieldIndexer == null)
				{
					_ConfigurationPreselectedElectronicProductsDBFieldIndexer = new ConfigurationPreselectedElectronicProductsFieldIndexer();
				}
				return _ConfigurationPreselectedElectronicProductsDBFieldIndexer;
			}
		}

		public static ConfigurationCLIQPreparationSettingsFieldIndexer ConfigurationCLIQPreparationSettingsDBFieldIndexer
		{
			get
			{
				if (_ConfigurationCLIQPreparationSettingsDBFieldIndexer == null)
				{
					_ConfigurationCLIQPreparationSettingsDBFieldIndexer = new ConfigurationCLIQPreparationSettingsFieldIndexer();
				}
				return _ConfigurationCLIQPreparationSettingsDBFieldIndexer;
			}
		}

		public static ConfigurationDCSFieldIndexer ConfigurationDCSDBFieldIndexer
		{
			get
			{
				if (_ConfigurationDCSDBFieldIndexer == null)
				{
					_ConfigurationDCSDBFieldIndexer = new ConfigurationDCSFieldIndexer();
				}
				return _ConfigurationDCSDBFieldIndexer;
			}
		}

		/// <summary>
		/// Construction cost for KeyGroups, CKeys and MechanicalPositions is paid at first use
		/// rather than when the program starts, as with every other getter here.
		/// </summary>
		public static KeyGroupsFieldIndexer KeyGroupsDBFieldIndexer
		{
			get
			{
				if (_KeyGroupsDBFieldIndexer == null)
				{
					_KeyGroupsDBFieldIndexer = new KeyGroupsFieldIndexer();
				}
				return _KeyGroupsDBFieldIndexer;
			}
		}

		public static CKeysFieldIndexer CKeysDBFieldIndexer
		{
			get
			{
				if (_CKeysDBFieldIndexer == null)
				{
					_CKeysDBFieldIndexer = new CKeysFieldIndexer();
				}
				return _CKeysDBFieldIndexer;
			}
		}

		public static MechanicalPositionsFieldIndexer MechanicalPositionsDBFieldIndexer
		{
			get
			{
				if (_MechanicalPositionsDBFieldIndexer == null)
				{
					_MechanicalPositionsDBFieldIndexer = new MechanicalPositionsFieldIndexer();
				}
				return _MechanicalPositionsDBFieldIndexer;
			}
		}

		public static ConfigurationRequiredClientVersionFieldIndexer ConfigurationRequiredClientVersionDBFieldIndexer
		{
			get
			{
				if (_ConfigurationRequiredClientVersionDBFieldIndexer == null)
				{
					_ConfigurationRequiredClientVersionDBFieldIndexer = new ConfigurationRequiredClientVersionFieldIndexer();
				}
				return _ConfigurationRequiredClientVersionDBFieldIndexer;
			}
		}

		/// <summary>
		/// This property's name omits DB and equals its type name. C# allows a member to share its
		/// type's name, and inside the getter the object creation below still resolves to the type.
		/// </summary>
		public static ConfigurationCLIQPreparationClientVersionFieldIndexer ConfigurationCLIQPreparationClientVersionFieldIndexer
		{
			get
			{
				if (_ConfigurationCLIQPreparationClientVersionFieldIndexer == null)
				{
					_ConfigurationCLIQPreparationClientVersionFieldIndexer = new ConfigurationCLIQPreparationClientVersionFieldIndexer();
				}
				return _ConfigurationCLIQPreparationClientVersionFieldIndexer;
			}
		}

		public static KeyAccessesFieldIndexer KeyAccessesDBFieldIndexer
		{
			get
			{
				if (_KeyAccessesDBFieldIndexer == null)
				{
					_KeyAccessesDBFieldIndexer = new KeyAccessesFieldIndexer();
				}
				return _KeyAccessesDBFieldIndexer;
			}
		}

		/// <summary>
		/// From here on most property names equal their type names. Callers reach the instance as
		/// OnlineFieldIndexers.PublishingRequestsFieldIndexer, and the class qualifier keeps the
		/// name unambiguous.
		/// </summary>
		public static PublishingRequestsFieldIndexer PublishingRequestsFieldIndexer
		{
			get
			{
				if (_PublishingRequestsFieldIndexer == null)
				{
					_PublishingRequestsFieldIndexer = new PublishingRequestsFieldIndexer();
				}
				return _PublishingRequestsFieldIndexer;
			}
		}

		public static MaintenanceFieldIndexer MaintenanceFieldIndexer
		{
			get
			{
				if (_MaintenanceFieldIndexer == null)
				{
					_MaintenanceFieldIndexer = new MaintenanceFieldIndexer();
				}
				return _MaintenanceFieldIndexer;
			}
		}

		public static EULAManagementFieldIndexer EULAManagementFieldIndexer
		{
			get
			{
				if (_EULAManagementFieldIndexer == null)
				{
					_EULAManagementFieldIndexer = new EULAManagementFieldIndexer();
				}
				return _EULAManagementFieldIndexer;
			}
		}

		/// <summary>
		/// BackupRequests, BackupsInformation, automatic backup settings, RestoreRequests and the
		/// rebuild list are separate objects with separate fields, even though they share a backup
		/// theme.
		/// </summary>
		public static BackupRequestsFieldIndexer BackupRequestsFieldIndexer
		{
			get
			{
				if (_BackupRequestsFieldIndexer == null)
				{
					_BackupRequestsFieldIndexer = new BackupRequestsFieldIndexer();
				}
				return _BackupRequestsFieldIndexer;
			}
		}

		public static SystemCountersFieldIndexer SystemCountersFieldIndexer
		{
			get
			{
				if (_SystemCountersFieldIndexer == null)
				{
					_SystemCountersFieldIndexer = new SystemCountersFieldIndexer();
				}
				return _SystemCountersFieldIndexer;
			}
		}

		/// <summary>
		/// The type name itself contains DB here, so property and type are both
		/// BackupsInformationDBFieldIndexer.
		/// </summary>
		public static BackupsInformationDBFieldIndexer BackupsInformationDBFieldIndexer
		{
			get
			{
				if (_BackupsInformationDBFieldIndexer == null)
				{
					_BackupsInformationDBFieldIndexer = new BackupsInformationDBFieldIndexer();
				}
				return _BackupsInformationDBFieldIndexer;
			}
		}

		/// <summary>
		/// The property keeps Backup singular to match its field, not its type
		/// ConfigurationAutomaticBackupsSettingsFieldIndexer.
		/// </summary>
		public static ConfigurationAutomaticBackupsSettingsFieldIndexer ConfigurationAutomaticBackupSettingsDBFieldIndexer
		{
			get
			{
				if (_ConfigurationAutomaticBackupSettingsDBFieldIndexer == null)
				{
					_ConfigurationAutomaticBackupSettingsDBFieldIndexer = new ConfigurationAutomaticBackupsSettingsFieldIndexer();
				}
				return _ConfigurationAutomaticBackupSettingsDBFieldIndexer;
			}
		}

		public static RestoreRequestsFieldIndexer RestoreRequestsFieldIndexer
		{
			get
			{
				if (_RestoreRequestsFieldIndexer == null)
				{
					_RestoreRequestsFieldIndexer = new RestoreRequestsFieldIndexer();
				}
				return _RestoreRequestsFieldIndexer;
			}
		}

		/// <summary>
		/// Exposed under a FieldIndexer name although the object is a RebuildBackupInfoListIndexer
		/// held in _rebuildBackupInfoListIndexer.
		/// </summary>
		public static RebuildBackupInfoListIndexer RebuildBackupInfoFieldIndexer
		{
			get
			{
				if (_rebuildBackupInfoListIndexer == null)
				{
					_rebuildBackupInfoListIndexer = new RebuildBackupInfoListIndexer();
				}
				return _rebuildBackupInfoListIndexer;
			}
		}

		public static SearchMarkingsInSystemsFieldIndexer SearchMarkingsInSystemsFieldIndexer
		{
			get
			{
				if (_SearchMarkingsInSystemsFieldIndexer == null)
				{
					_SearchMarkingsInSystemsFieldIndexer = new SearchMarkingsInSystemsFieldIndexer();
				}
				return _SearchMarkingsInSystemsFieldIndexer;
			}
		}

		/// <summary>
		/// Last getter. Adding an indexer means adding a private static field and a getter of this
		/// shape, as nothing here enumerates or builds these instances ahead of time.
		/// </summary>
		public static SearchCustomersFieldIndexer SearchCustomersFieldIndexer
		{
			get
			{
				if (_SearchCustomersFieldIndexer == null)
				{
					_SearchCustomersFieldIndexer = new SearchCustomersFieldIndexer();
				}
				return _SearchCustomersFieldIndexer;
			}
		}

	}
}
