/*
 * Schema update 206: creates systems.GetAllSystemsLockedByUser, which returns the dbo.Systems rows
 * of one installation whose InUseBy equals the given user. ApplyUpdate sends the CREATE PROCEDURE
 * text when the connection is ready and blocks until the command finishes. It returns the task's
 * result, with false for an unready connection or an exception.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00206 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add the stored procedure called [systems].[GetAllSystemsLockedByUser]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 206;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,8,8);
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
                    // The WHERE clause is the same as in ReleaseAllSystemByUser from version 205,
                    // so this procedure lists exactly the rows that one would release for the same
                    // installation and user. It filters on InUseBy alone and does not check InUse.
                    string this_command = @"CREATE PROCEDURE [systems].[GetAllSystemsLockedByUser]
 @IDInstallation int = 0,
 @IDUser int = 0 
AS
BEGIN
 SET NOCOUNT ON;
 SELECT * FROM dbo.Systems WHERE (IDInstallation = @IDInstallation) AND (InUseBy = @IDUser)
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
                return false;
            }
        }
    }
}
