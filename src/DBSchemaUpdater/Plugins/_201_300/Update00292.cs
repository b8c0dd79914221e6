/*
 * Defines a schema update plugin for version 292 that creates a stored procedure in the aaKeys
 * schema; the procedure sets IDUser on the AAKeys row whose ID matches. ApplyUpdate checks the
 * connection, runs the CREATE statement synchronously and turns any exception into false. Applied
 * state lives in the base class and is reached through explicit interface members.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00292 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        #region Properties

        public override Guid ID
        {
            get
            {
                // default(Guid) means not yet computed; the ID is then built from the type's full
                // name, so it stays the same for this class on every run.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Create new stored procedure AssignUserToAAKey"; }
        }

        public override int SchemaVersion
        {
            get { return 292; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Computed on first access and cached, in the same way as ID.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 26);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy; the Guid and DateTime fields are value types, so the copy gets its
            // own cached values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // An unready connection yields false without sending any SQL.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // Both parameters default to 0, so a call with no arguments updates the row with
                // ID 0. SET NOCOUNT ON suppresses row-count messages.
                string query = string.Format("CREATE PROCEDURE [aaKeys].[AssignUserToAAKey]\r\n" +
"@ID int = 0,\r\n" +
"@IDUser int = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT ON;\r\n" +
"   UPDATE AAKeys SET IDUser = @IDUser WHERE ID = @ID\r\n" +
"END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the command finishes; a faulted task throws here and is caught
                // below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Failures are reported as false rather than rethrown.
                return false;
            }
        }

        #region --- Interface Members ---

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

        #endregion --- Interface Members ---        
    }
}
