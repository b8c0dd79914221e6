/*
 * Registers schema step 447, which redefines firmwares.GetFirmwaresByType so that it returns only
 * undeleted Firmwares rows that match both the requested firmware type and a company code.
 * ApplyUpdate checks the connection, runs the ALTER batch synchronously and returns its boolean
 * result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00447 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The empty Guid marks the cache as unfilled, so the ID is computed on first read
                // and then reused.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"alter procedure firmwares.GetFirmwaresByType to add AACompanyCode"; } }
        public override int SchemaVersion { get { return 447; } }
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @FirmwareType defaults to 0, but @AACompanyCode has no default, so callers must
                // now pass it. Under SQL comparison rules, rows whose AACompanyCode is NULL never
                // match, so such rows drop out of the result until the column is filled.
                String command = @"ALTER PROCEDURE [firmwares].[GetFirmwaresByType]
@FirmwareType int = 0,
@AACompanyCode tinyint
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Firmwares WHERE (FirmwareType = @FirmwareType) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode)
END;";
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                taskExecuteNonQuery.Wait();
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                // The ALTER fails if the procedure does not exist, and in that case the failure
                // surfaces either as the task's result or as an exception caught here.
                return false;
            }
        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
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
        #endregion
    }
}
