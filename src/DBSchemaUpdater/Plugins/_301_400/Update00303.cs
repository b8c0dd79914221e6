/*
 * Defines schema step 303, whose ApplyUpdate rewrites the users.DeleteUserByID stored procedure on
 * the connection it is given. ID, Description, SchemaVersion and ReleaseDateTime describe the
 * step. ID and ReleaseDateTime are computed on first read and kept in the two private fields.
 * ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch, blocks until the execution
 * task finishes and returns its boolean, and it turns any exception into false. The applied flag
 * and time are not stored here; the explicit interface properties pass them through to
 * DatabaseUpdatePluginBase.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00303 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00303()
        {
        }

        public override Guid ID
        {
            get
            {
                // Guid.Empty marks the value as not yet computed. The value comes from the DNS
                // namespace constant and this type's full name, so moving or renaming the class
                // changes what GuidUtils.Create receives.
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Alter the stored procedure DeleteUserByID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 303;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 26);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy keeps any ID and release date already
        /// cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection yields false before any SQL is sent, so the procedure
                // keeps its current body.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already. After the change, a call
                // with @ID 5 deletes the Users row with ID 5 and the UserRights, PickedFields,
                // SetupOptions and SystemsForUser rows whose IDUser is 5. The AAKeys rows for user
                // 5 are kept, with IDUser set to 0.
                string SQLCommand =
                    "ALTER PROCEDURE [users].[DeleteUserByID] \r\n" + 
                    "@ID int = 0\r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT ON;\r\n" + 
                    "   DELETE FROM dbo.Users WHERE [ID] = @ID\r\n" + 
                    "   DELETE FROM dbo.UserRights WHERE [IDUser] = @ID\r\n" + 
                    "   DELETE FROM dbo.PickedFields WHERE IDUser = @ID\r\n" + 
                    "   DELETE FROM dbo.SetupOptions WHERE IDUser = @ID\r\n" + 
                    "   DELETE FROM dbo.SystemsForUser WHERE IDUser = @ID\r\n" + 
                    "    UPDATE dbo.AAKeys SET IDUser = 0 WHERE IDUser = @ID\r\n" + 
                    "END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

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
    }
}
