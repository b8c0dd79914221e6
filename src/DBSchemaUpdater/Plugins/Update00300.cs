/*
 * Schema update 300: it adds a stored procedure that deletes one ElectronicProducts row, matched
 * on both installation and ID. The properties identify the step. ID is computed once from the
 * runtime type name, SchemaVersion and ReleaseDateTime are fixed, and Description labels it.
 * ApplyUpdate checks the connection, runs a single CREATE PROCEDURE command, waits for it, and
 * reports the outcome as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00300 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // An empty Guid means the ID has not been computed yet. It is computed on the
                // first read and reused after that.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Create Stored Procedure [electronicProducts].[DeleteElectronicproduct]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 300;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 9, 26);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so a clone keeps whatever ID and release date
            // this instance has already cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false before any SQL is sent.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The text has no placeholders, so String.Format returns it unchanged. Both keys
                // must match for a row to be deleted, so an unmatched pair deletes nothing.
                String sqlString =
                    String.Format(
                    @"CREATE PROCEDURE [electronicProducts].[DeleteElectronicProduct]
   @IDInstallation int,
   @ID int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM ElectronicProducts WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;");

                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // Wait blocks until the command ends. If the task faults, Wait throws, and the
                // catch turns that into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
