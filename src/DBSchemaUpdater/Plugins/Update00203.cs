/*
 * Schema update 203: alters bootloaders.CountBootloadersByType so the count covers only
 * bootloaders of the given type whose Deleted is 0. This keeps the count in step with the list
 * that GetBootloadersByType returns after version 202. ApplyUpdate runs the fixed SQL text on a
 * ready connection, waits for completion and returns the result, turning an unready connection or
 * any exception into false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00203 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add the Deleted control when counting the bootloaders";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 203;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,8,7);
                }
                return this._ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // COUNT(*) uses the same WHERE clause as GetBootloadersByType, so the count
                    // equals the number of rows that procedure returns for the same type; for
                    // example, 5 bootloaders of type 2 with one deleted count as 4.
                    string this_command = @"ALTER PROCEDURE [bootloaders].[CountBootloadersByType]
   @BootloaderType int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT COUNT(*) FROM dbo.Bootloaders WHERE (BootloaderType = @BootloaderType) AND (Deleted = 0)
END;";
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    task.Wait();
                    return task.Result;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // The catch has no filter, so any failure, including a faulted task rethrown by
                // Wait, is reported only as false.
                return false;
            }
        }
    }
}
