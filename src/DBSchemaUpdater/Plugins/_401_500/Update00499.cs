/*
 * Defines schema update 499, which changes the type of Features_MotorDriverOptions in the
 * ElectronicProducts table by dropping the column and adding it back as char(32). ApplyUpdate
 * checks the connection, then runs two statements in order through DatabaseUtils.ExecuteNonQuery,
 * waiting on each one. It returns the result of the second statement, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00499 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Alter electronicProducts table to change column type"; }
        }

        public override int SchemaVersion
        {
            get { return 499; }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 11, 21);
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

                // Dropping the column discards every value stored in it, and nothing copies those
                // values into the new column.
                string CommandText = string.Format("ALTER TABLE {0} DROP COLUMN Features_MotorDriverOptions;", DatabaseUtils.GetDBTableName("ElectronicProducts"));
                // Only the wait is kept here: the drop's bool result is not read. The add still
                // runs unless the drop threw an exception, which skips straight to the catch.
                DatabaseUtils.ExecuteNonQuery(connection, CommandText).Wait();
                // NOT NULL with a default allows the column to be added to existing rows, and each
                // row receives a string of 32 '0' characters, which exactly fills char(32).
                CommandText = string.Format("ALTER TABLE {0} ADD Features_MotorDriverOptions char(32) NOT NULL DEFAULT '00000000000000000000000000000000';", DatabaseUtils.GetDBTableName("ElectronicProducts"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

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
