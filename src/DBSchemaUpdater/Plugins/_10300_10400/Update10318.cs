/*
 * Schema-update plugin for version 10318 that adds the stored procedure [users].[SetUserImage],
 * which writes a varbinary image into dbo.Users for the row that matches both ID and installation.
 * The ID, version and release date are exposed as read-only properties. ApplyUpdate checks the
 * connection, runs the SQL through DatabaseUtils.ExecuteNonQuery, blocks until it finishes and
 * reports the outcome as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10318 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is built from the runtime type name on the first read and cached, so
                // later reads return the stored value.
                if (_Guid == default(Guid))
                {  
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Create Store Procedure [users].[SetUserImages]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10318;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is a shallow copy, so a clone keeps any ID and release date already
            // cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {

                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Both key parameters default to 0 and the image to null, so a call that omits
                // @UserImage clears UserImage to NULL. SET NOCOUNT OFF lets the affected-row count
                // reach the caller. Because this is a CREATE, SQL Server rejects it if the
                // procedure already exists.
                String command = @"CREATE PROCEDURE [users].[SetUserImage]
   @ID int = 0,
    @IDInstallation int   = 0,
    @UserImage varbinary(max) = null
AS
BEGIN
   SET NOCOUNT OFF;
    UPDATE dbo.Users SET UserImage = @UserImage WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including the AggregateException that Wait throws when the task
                // faults, is reported as false instead of propagating.
                return false;
            }
        }
    }
}
