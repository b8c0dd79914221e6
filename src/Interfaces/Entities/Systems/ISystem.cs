/*
 * Contract for a system within an installation that also implements INotifyPropertyChanged.
 * Besides identity, it holds descriptive data such as number, project, type, image, notes and
 * address, plus an optional customer. It carries records for creation, update, import, export,
 * backup, restore and use, along with statistics and lockings. It also holds DCS settings, the
 * CLIQ Go cylinder limit, time zone, key access mode, cylinder type, record version and the
 * installation in control. Clone returns a new ISystem, while CopyTo writes into an existing one.
 */
using System.ComponentModel;

using Optional;

using Interfaces.Entities.Base;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.System;

using Types.Accesses;
using Types.Entities.Systems;

namespace Interfaces.Entities.Systems
{
    public interface ISystem : IEntitySimpleIdentifiable, INotifyPropertyChanged
    {
        int Ref_IDInstallation { get; set; }
        /// <summary>
        /// Nullable because a system need not have a customer; the Customer property is an Option
        /// to match.
        /// </summary>
        int? Ref_IDCustomer { get; set; }

        IInstallation Installation { get; }
        Option<ICustomer> Customer { get; set; }
        string SystemNo { get; set; }
        string Project { get; set; }
        SystemType SystemType { get; set; }
        byte[] Image { get; set; }
        string Notes { get; set; }
        string PrivateNotes { get; set; }
        string CustomerNumber { get; set; }

        IAddress Address { get; set; }
        ISystemCreationInformation CreationInformation { get; set; }
        ISystemUpdatingInformation UpdatingInformation { get; set; }
        ISystemImportingInformation ImportingInformation { get; set; }
        ISystemExportingInformation ExportingInformation { get; set; }
        ISystemBackupInformation BackupInformation { get; set; }
        ISystemRestoreInformation RestoreInformation { get; set; }
        /// <summary>
        /// Statistics. Non-persisted data, only filleable on demand.
        /// </summary>
        ISystemUseInformation UseInformation { get; set; }
        ISystemStatistics Statistics { get; set; }
        ISystemLockings Lockings { get; set; }

        /// <summary>
        /// Set-only; the branding code object is read through BrandingCode.
        /// </summary>
        int Ref_IDBrandingCode { set; }
        IBrandingCode BrandingCode { get; }

        int DCS_ID { get; set; }
        string DCS_DeploymentEnvironment { get; set; }

        string ActivationCodeRandomPart { get; set; }

        bool PendingChangesToDCS { get; set; }

        int MaxNumberOfCLIQGoCylinders { get; set; }
        string SystemTimeZone { get; set; }

        KeyAccessesMode KeyAccessesMode { get; set; }

        SystemCylinderType SystemCylinderType { get; set; }

        bool IsCLIQSystem { get; }

        int RecordVersion { get; set; }

        int IDInstallationInControl { get; set; }

        ISystem Clone();
        void CopyTo(ISystem target);

        bool Deleted { get; set; }

        bool IsImported { get; set; }

        /// <summary>
        /// An Option rather than a nullable string, so the absence of a recorded user name is
        /// explicit.
        /// </summary>
        Option<string> InUseByUsername { get; set; }

        bool CylinderGroupsEnabled { get; set; }
    }
}
