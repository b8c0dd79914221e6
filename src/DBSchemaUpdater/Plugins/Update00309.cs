/*
 * Schema update 309: it creates the BrandingCodes table with an int Code column that cannot be
 * null and a Brand column that can be null. The ID is computed lazily from the type name, and the
 * version and release date are fixed. ApplyUpdate checks the connection, builds the table name
 * through DatabaseUtils, runs the CREATE TABLE command, and waits for the result.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00309 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The ID is computed on the first read and stored.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Create the Branding Codes table";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 309;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 10, 3);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The clone is shallow, so it shares nothing mutable with the original.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the update stops here and returns false.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // Here String.Format does work: {0} is replaced with the name that
                // DatabaseUtils.GetDBTableName returns for BrandingCodes. Any literal brace added
                // to this SQL would have to be doubled. The table declares no key, so nothing in
                // it prevents duplicate Code values.
                String sqlString =
                    String.Format(
                             @"CREATE TABLE {0} 
(
    [Code] [int] NOT NULL,
    [Brand] [char](100) NULL
);", DatabaseUtils.GetDBTableName("BrandingCodes"));

                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // Waiting keeps the update synchronous for the caller.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // All exceptions are turned into false.
                return false;
            }
        }
    }
}
