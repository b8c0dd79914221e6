/*
 * Redefines [firmwares].[CreateFirmware] so inserts into Firmwares also set the four feature
 * columns that update 241 adds, which must therefore already exist. ApplyUpdate checks the
 * connection, executes the ALTER batch via DatabaseUtils.ExecuteNonQuery, waits on the task and
 * returns its boolean, returning false on any exception.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00242 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Modify the [firmwares].[CreateFirmware] for adding new features";

        public override int SchemaVersion => 242;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 13);

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // None of the 21 parameters has a default, so every caller of the procedure must
                // now pass the four new feature flags too. The parameter order does not matter to
                // the INSERT; what must line up is the column list and the VALUES list, which pair
                // by position, e.g. the first column IDInstallation takes @IDInstallation and the
                // fourth, FirmwareType, takes @FirmwareType.
                const string strCommand = "ALTER PROCEDURE [firmwares].[CreateFirmware]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n    @ASICType tinyint,    \r\n   @FirmwareType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @Features_SupportRemotePDAlternativeFCodes bit,\r\n    @Features_SupportSMB bit,\r\n    @Features_Unreleased bit,\r\n    @Features_SupportSequenceLock bit,\r\n    @Features_SupportDelayLockOptions bit\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\nCreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes,\r\nFeatures_SupportSMB, Features_Unreleased, Features_SupportSequenceLock, Features_SupportDelayLockOptions)\r\n    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n@CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes,\r\n@Features_SupportSMB, @Features_Unreleased, @Features_SupportSequenceLock, @Features_SupportDelayLockOptions)\r\nEND;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks until the batch finishes; a faulted task throws here and lands in the
                // catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// These explicit interface members forward to the inherited Applied and AppliedDateTime,
        /// so callers going through the interface and through the base type see the same state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        // Fields
        Guid _Guid;
        DateTime _ReleaseDateTime;
    }

}
