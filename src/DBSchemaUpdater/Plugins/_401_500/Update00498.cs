/*
 * Defines schema update 498, which drops the index UserRights_IND_IDUser from the UserRights
 * table, whose name comes from DatabaseUtils.GetDBTableName. ApplyUpdate checks the connection,
 * runs the single DROP INDEX through DatabaseUtils.ExecuteNonQuery, waits for it, and returns its
 * bool result, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00498 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdate Members
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Drop of the UserRights_IND_IDUser index"; }
        }

        public override int SchemaVersion
        {
            get { return 498; }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 11, 19);
                return _ReleaseDateTime;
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This form of DROP INDEX needs both the index name and its table. If the index no
                // longer exists the statement fails and the update reports false, so a second run
                // cannot succeed.
                string CommandText = string.Format("DROP INDEX [UserRights_IND_IDUser] ON {0};", DatabaseUtils.GetDBTableName("UserRights"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

                // Blocking until completion makes the returned bool reflect whether the drop was
                // carried out.
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
