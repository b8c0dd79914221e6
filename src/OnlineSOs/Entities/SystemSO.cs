/*
 * Serializable record of a system: identity, customer and project data, image and notes, plus
 * nested objects for address, creation, updating, importing, exporting, use, lockings, backup and
 * restore details. The constructor creates each nested object and an empty image, so a newly built
 * system can be navigated through them without null checks, while its plain strings stay null
 * until set. RecordVersion starts at 1.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.KeyAccesses;

namespace OnlineSOs.Entities
{
  [DataContract]
  public class SystemSO
  {
    public SystemSO()
    {
      Address = new AddressSO();
      Image = new byte[0];
      CreationInformation = new SystemCreationInformationSO();
      UpdatingInformation = new SystemUpdatingInformationSO();
      ImportingInformation = new SystemImportingInformationSO();
      ExportingInformation = new SystemExportingInformationSO();
      UseInformation = new SystemUseInformationSO();
      Lockings = new SystemLockingsSO();
      BackupInformation = new SystemBackupInformationSO();
      RestoreInformation = new SystemRestoreInformationSO();
    }

    /// <summary>
    /// A public field, unlike the other members, which are properties; DataMember makes it
    /// serialized all the same.
    /// </summary>
    [DataMember]
    public SystemRestoreInformationSO RestoreInformation;

    [DataMember]
    public int RecordVersion { get; set; } = 1;

    [DataMember]
    public int ID { get; set; }

    [DataMember]
    public int IDInstallation { get; set; }

    /// <summary>
    /// Nullable, so a system can be stored without any customer ID.
    /// </summary>
    [DataMember]
    public int? IDCustomer { get; set; }

    [DataMember]
    public string SystemNo { get; set; }

    [DataMember]
    public string Project { get; set; }

    [DataMember]
    public SystemSOType SystemType { get; set; }

    /// <summary>
    /// Starts as a zero-length array, not null, so reading its Length on a new system is fine.
    /// </summary>
    [DataMember]
    public byte[] Image { get; set; }

    [DataMember]
    public string Notes { get; set; }

    [DataMember]
    public string PrivateNotes { get; set; }

    [DataMember]
    public AddressSO Address { get; set; }

    [DataMember]
    public SystemCreationInformationSO CreationInformation { get; set; }

    [DataMember]
    public SystemUpdatingInformationSO UpdatingInformation { get; set; }

    [DataMember]
    public SystemImportingInformationSO ImportingInformation { get; set; }

    [DataMember]
    public SystemExportingInformationSO ExportingInformation { get; set; }

    [DataMember]
    public SystemBackupInformationSO BackupInformation { get; set; }

    [DataMember]
    public SystemUseInformationSO UseInformation { get; set; }

    /// <summary>
    /// Carries the Calculated, Programmed, Exported and Manually booleans, all false on a new
    /// system.
    /// </summary>
    [DataMember]
    public SystemLockingsSO Lockings { get; set; }

    [DataMember]
    public int IDBrandingCode { get; set; }

    [DataMember]
    public int DCS_ID { get; set; }

    [DataMember]
    public string DCS_DeploymentEnvironment { get; set; }

    [DataMember]
    public string ActivationCodeRandomPart { get; set; }

    [DataMember]
    public bool PendingChangesToDCS { get; set; }

    [DataMember]
    public int MaxNumberOfCLIQGoCylinders { get; set; }

    [DataMember]
    public string SystemTimeZone { get; set; }

    [DataMember]
    public KeyAccessesModeSO KeyAccessesMode { get; set; }

    [DataMember]
    public SystemCylinderSOType SystemCylinderType { get; set; }

    [DataMember]
    public int IDInstallationInControl { get; set; }

    [DataMember]
    public bool Deleted { get; set; }

    [DataMember]
    public string CustomerNumber { get; set; }

    [DataMember]
    public bool IsImported { get; set; }

    [DataMember]
    public bool CylinderGroupsEnabled { get; set; }
  }
}
