/*
 * Schema update 205: creates systems.ReleaseAllSystemByUser, which frees every system of one
 * installation that a given user holds by clearing InUse, InUseSince and InUseBy in dbo.Systems.
 * ApplyUpdate runs this CREATE PROCEDURE text only on a ready connection, waits for the task and
 * returns its result. An unready connection or any exception gives false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00205 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add the stored procedure called [systems].[ReleaseAllSystemByUser]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 205;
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
                    // The three columns are reset together so that a released row looks like a
                    // free one: InUse 0, no InUseSince value and owner 0. With the default @IDUser
                    // of 0, the filter matches rows already owned by 0 and writes the same values
                    // back.
                    string this_command = @"CREATE PROCEDURE [systems].[ReleaseAllSystemByUser]
 @IDInstallation int = 0,
 @IDUser int = 0 
AS
BEGIN
 SET NOCOUNT ON;
 UPDATE dbo.Systems SET InUse = 0, InUseSince = null, InUseBy = 0 WHERE (IDInstallation = @IDInstallation) AND (InUseBy = @IDUser)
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
