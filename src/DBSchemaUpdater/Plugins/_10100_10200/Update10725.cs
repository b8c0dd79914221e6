/*
 * Redefines [firmwares].[CreateFirmware], the procedure that inserts one row into the Firmwares
 * table from its parameters. ApplyUpdate checks the connection first, then sends the ALTER
 * PROCEDURE text as a single batch through DatabaseUtils.ExecuteNonQuery and blocks on the
 * returned task. A connection that is not ready, a false task result or any exception all end as
 * false. Callers therefore learn only success or failure.
 */
using DBSchemaUpdater.Plugins._10100_10200;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>Implementation of database update plugin. Changes to be applied are implemented here.</summary>
    public class Update10725 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Members

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // The ID is built once and kept in _Guid; later reads return the cached value
                // without calling GuidUtils again.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return  "Alter stored procedure [firmwares].[CreateFirmware] ";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 10725;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on the first read and kept; a clone made after that read carries the same
                // value.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 03, 14);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies _Guid and _ReleaseDateTime by value, so later changes to the
        /// clone and the original stay apart.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion IDatabaseUpdatePlugin Members

        #region Methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE must open its batch and needs the procedure to exist already;
                // otherwise execution fails and ApplyUpdate returns false. No parameter has a
                // default, so every caller must pass all of them. NOCOUNT OFF lets the caller see
                // the inserted row count. RecordVersion of a new row is always the literal 1.
                String sql = @"ALTER PROCEDURE [firmwares].[CreateFirmware]
    @IDInstallation int,
   @ID int,
   @Name nvarchar(50), 
   @Notes nvarchar(max),
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename nvarchar(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint,
    @BinarySize int
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportCLIQGO, 
        Features_RemotePDOptions,AACompanyCode, BinarySize, RecordVersion)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased,  @Features_SupportCLIQGO, 
        @Features_RemotePDOptions,@AACompanyCode, @BinarySize, 1);
END;";
                // Wait blocks this thread until the command finishes; a faulted task throws here
                // and the catch below turns it into false.
                Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods
    }
}
