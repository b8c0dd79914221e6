/*
 * Registers schema step 450, which adds an IDInstallation column to the UserRights table and fills
 * it from each user's installation. ApplyUpdate first reads all Users rows, then adds the column
 * with a default of 0, then issues one UPDATE per user. It returns true only if none of these
 * calls threw.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00450 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Add field IDInstallation to dbo.UserRights table "; } }
        public override int SchemaVersion { get { return 450; } }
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

                // Users are read before the ALTER. Every row returned here drives one UPDATE
                // below, and each row must carry integer ID and IDInstallation values.
                String command = String.Format(@"SELECT * FROM Users");
                Task<List<Dictionary<String, Object>>> taskExecuteList = DatabaseUtils.ExecuteQuery(connection, command);
                taskExecuteList.Wait();

                // NOT NULL DEFAULT 0 gives every existing UserRights row the value 0. Rows whose
                // IDUser matches no Users row keep that 0.
                command = String.Format(@"ALTER TABLE {0} ADD IDInstallation INT NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("UserRights"));
                DatabaseUtils.ExecuteNonQuery(connection, command).Wait();

                // The boolean results of the ALTER and of each UPDATE are not checked. Only an
                // exception, such as an InvalidCastException from a DBNull or non-int value, makes
                // the method return false.
                foreach (Dictionary<String, Object> record in taskExecuteList.Result)
                {
                    // For example, a user with ID 7 in installation 3 produces "UPDATE UserRights
                    // SET IDInstallation = 3 WHERE IDUser = 7;". If two users share an ID, the one
                    // processed later sets the value.
                    command = String.Format(@"UPDATE UserRights SET IDInstallation = {0} WHERE IDUser = {1};",
                        (Int32)record["IDInstallation"], (Int32)record["ID"]);
                    DatabaseUtils.ExecuteNonQuery(connection, command).Wait();
                }

                return true;
            }
            catch (Exception)
            {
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
