/*
 * Schema update plugin that redefines [firmwares].[CreateFirmware] again, keeping every parameter
 * and column of the previous definition and adding Features_SupportCLIQGO and
 * Features_RemotePDOptions. It reports schema version 270 with the same description text as
 * Update00259. The ID, clone, connection check and blocking execution work as in the other
 * plugins.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00270 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed from GetType().ToString(), the namespace-qualified name ending in
                    // Update00270, and cached in _Guid.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return @"Alter stored procedure create firmware";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 270;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) serves as the not-yet-set marker, so the constant is built
                // once per instance.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 22);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE replaces the whole definition, so every earlier parameter is
                // repeated here; leaving one out would remove it from the procedure. Callers now
                // have to pass 22 values, none optional, and a caller still sending the earlier 20
                // gets an error for the two missing ones. The INSERT names Features_SupportCLIQGO
                // and Features_RemotePDOptions, so those columns must already exist in Firmwares.
                // @Features_RemotePDOptions is a tinyint (0–255), while the other feature values
                // are bits.
                string sqlCommand =
                    String.Format(
                        "ALTER PROCEDURE [firmwares].[CreateFirmware]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n    @ASICType tinyint,    \r\n   @FirmwareType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @Features_SupportRemotePDAlternativeFCodes bit,\r\n    @Features_Unreleased bit,\r\n    @Features_SupportSequenceLock bit,\r\n    @Features_SupportDelayLockOptions bit,\r\n    @Features_SupportCLIQGO bit,\r\n    @Features_RemotePDOptions tinyint\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n            CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, \r\n            Features_SupportSequenceLock, Features_SupportDelayLockOptions, Features_SupportCLIQGO, Features_RemotePDOptions)\r\n    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased, \r\n        @Features_SupportSequenceLock, @Features_SupportDelayLockOptions, @Features_SupportCLIQGO, @Features_RemotePDOptions); end;");
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                t.Wait();
                return t.Result;
            }
            catch
            {
                // Failures become false, and the caller sees no message.
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
