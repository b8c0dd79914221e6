/*
 * Creates the [electronicProducts].[CreateElectronicProduct] stored procedure, which inserts one
 * ElectronicProducts row from 49 parameters: links to downloader, bootloader and firmware,
 * creation info, board data, six CLIQ list sizes and a long set of feature settings. ApplyUpdate
 * checks the connection, runs the CREATE batch through DatabaseUtils.ExecuteNonQuery, waits on the
 * task and returns its boolean, with any exception mapped to false. ID and ReleaseDateTime are
 * computed on first read and cached in their backing fields, which Clone copies along with the
 * rest.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Each plugin class is one update step. Its ID is generated from the namespace constant and
    /// the class's full type name, so it depends on the class's name and namespace.
    /// </summary>
    public class Update00298 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create Stored Procedure [electronicProducts].[CreateElectronicProduct]";

        public override int SchemaVersion => 298;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 9, 26);

        /// <summary>
        /// The result is true only if the connection is ready and the command's task completes with
        /// true.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the update with false before any SQL is
                // sent.
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // CREATE fails when a procedure of this name already exists, and the
                // [electronicProducts] schema and the ElectronicProducts table with every listed
                // column have to be in place. No parameter has a default, so every call must
                // supply all 49. The column list and the VALUES list pair by position but wrap at
                // different points, so an insertion must go at the same index in both:
                // CLIQListSizes1 to CLIQListSizes6 are the 21st to 26th entries in each.
                const string strCommand = "CREATE PROCEDURE [electronicProducts].[CreateElectronicProduct]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @IDDownloader int,\r\n    @IDBootloader int,\r\n    @IDFirmware int,\r\n    @ASICType tinyint,    \r\n   @ElectronicProductType tinyint,\r\n    @Name char(50), \r\n   @Number int,\r\n    @Version int,\r\n   @Notes text,\r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n   @BoardNumber int,\r\n   @BoardVersion int,\r\n   @BoardVersionChecked bit,\r\n    @CLIQListSizes1 int,\r\n    @CLIQListSizes2 int,\r\n    @CLIQListSizes3 int,\r\n    @CLIQListSizes4 int,\r\n    @CLIQListSizes5 int,\r\n    @CLIQListSizes6 int,\r\n    @Features_HandleLogicalGroups bit,\r\n    @Features_WriteToFlashAfterBigCapLoading bit,\r\n    @Features_HandleSysLog bit,\r\n    @Features_SysLogLevel int,\r\n    @Features_SysLogExpirationTime int,\r\n    @Features_SupportCLIQGO bit,\r\n    @Features_ComponentAssembled int,\r\n    @Features_RemotePDOptionsType tinyint,\r\n    @Features_HandleAlternativePDFCodes bit,\r\n    @Features_Quartz bit,\r\n    @Features_ScheduleOverMidNight bit,\r\n    @Features_QtyTimeWindows int,\r\n    @Features_Wipe bit,\r\n    @Features_HandleExpirationRights bit,\r\n    @Features_KeyHardTry smallint,\r\n    @Features_GoodIndicationDelay int,\r\n    @Features_BadIndicationDelay int,\r\n    @Features_MotorDriver smallint,\r\n    @Features_MotorDriverOptions text,\r\n    @Features_MotorHardTry smallint,\r\n    @Features_MotorDirection tinyint,\r\n    @Features_LoadBigCapTo2_7v bit,\r\n    @Features_SupportDelayLockOptions bit\r\n\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO ElectronicProducts \r\n        (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, \r\n        CreationInfo_Username,\r\n        CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, \r\n        Features_HandleLogicalGroups,\r\n        Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SysLogExpirationTime, Features_SupportCLIQGO, Features_ComponentAssembled, \r\n        Features_RemotePDOptionsType,\r\n        Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_Wipe, Features_HandleExpirationRights, \r\n        Features_KeyHardTry,\r\n        Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, \r\n        Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions)\r\n    VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, \r\n            @Assigned, @CreationInfo_Mode, @CreationInfo_Username,\r\n            @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, \r\n            @CLIQListSizes6, @Features_HandleLogicalGroups,\r\n            @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SysLogExpirationTime, @Features_SupportCLIQGO, \r\n            @Features_ComponentAssembled, @Features_RemotePDOptionsType,\r\n            @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_Wipe, @Features_HandleExpirationRights, \r\n            @Features_KeyHardTry,\r\n            @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, \r\n            @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions)\r\nEND;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks the calling thread until the batch completes; a faulted task rethrows
                // here as an AggregateException.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, from the connection check or from the command, collapses into
                // false.
                return false;
            }

        }

        /// <summary>
        /// These forward the interface's Applied flag and timestamp to the inherited properties, so
        /// both views share one value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        // Fields
        Guid _Guid;
        DateTime _ReleaseDateTime;
    }

}
