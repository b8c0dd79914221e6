/*
 * Registers schema step 448, which redefines firmwares.UpdateFirmware so that it also writes an
 * @AACompanyCode into the matching Firmwares row. The row is located by the pair IDInstallation
 * and ID. ApplyUpdate checks the connection, runs the ALTER batch, blocks until it finishes and
 * returns its result, or false when anything throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00448 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Alter stored procedure update firmware to add AACompanyCode"; } }
        public override int SchemaVersion { get { return 448; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 04);
                }
                return _ReleaseDateTime;
            }
        }

        // Interface IDatabaseUpdatePlugin
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // Returns false before any SQL is built when the connection is not ready for a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @AACompanyCode is added last with no default, so existing callers must be
                // changed to pass it. The SET list also assigns IDInstallation and ID, but because
                // the WHERE clause matches on those same two values, they are written back
                // unchanged. Every other column is overwritten, including with NULL when NULL is
                // passed.
                String command = @"ALTER PROCEDURE [firmwares].[UpdateFirmware]
   @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename char(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes Bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Firmwares SET 
      IDInstallation = @IDInstallation,
      ID = @ID,
      ASICType = @ASICType,
      FirmwareType = @FirmwareType,
      Name = @Name,
      Notes = @Notes,
      Filename = @Filename,
      Deleted = @Deleted,
      Active = @Active,
      Assigned = @Assigned,
      CreationInfo_Mode = @CreationInfo_Mode,
      CreationInfo_Username = @CreationInfo_Username,
      CreationInfo_DateTime = @CreationInfo_DateTime,
      Version_Major = @Version_Major,
      Version_Minor = @Version_Minor,
      Version_Stamp = @Version_Stamp,
      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes ,
      Features_Unreleased = @Features_Unreleased,
      Features_SupportSequenceLock =@Features_SupportSequenceLock,
      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
      Features_SupportCLIQGO = @Features_SupportCLIQGO,
      Features_RemotePDOptions = @Features_RemotePDOptions,
      AACompanyCode = @AACompanyCode
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); end;";
                // DatabaseUtils runs the command on the connection object that the updater handed
                // in. This method neither opens nor closes that connection.
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                taskExecuteNonQuery.Wait();
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
        /// <summary>
        /// Explicit implementation that forwards to the base class's Applied, so a flag set through
        /// the interface is read back through the base and vice versa.
        /// </summary>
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
        /// <summary>
        /// Forwards the applied timestamp to the base class in the same way as Applied.
        /// </summary>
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
        #endregion
    }
}
