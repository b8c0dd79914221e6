/*
 * Adds two programming columns to the electronic-keys table in one ALTER TABLE statement, with the
 * table name supplied by DatabaseUtils.GetDBTableName. The other members match the rest of the
 * plugins. Later procedure steps in the sequence insert into and update these columns.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00105 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Alter table ElectronicKeys with [ProgrammingDateTime] and [ProgrammingMode]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 105;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 25);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Both columns are NOT NULL with a DEFAULT, so SQL Server fills existing rows with
                // 1 and the date literal instead of rejecting the change. The server rejects a
                // second run because the columns already exist.
                string queryString =
                    String.Format(@"ALTER TABLE {0} ADD ProgrammingInfo_Mode Tinyint NOT NULL DEFAULT 1, 
                ProgrammingInfo_DateTime dateTime2 NOT NULL DEFAULT '1900-01-01 00:00:00'",
                            DatabaseUtils.GetDBTableName("ElectronicKeys"));

                // Result is read only after Wait, so once the statement is sent, ApplyUpdate does
                // not return until it completes.
                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Forwarding keeps the applied flag in the base class.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            set { base.Applied = value; }
            get { return base.Applied; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            set { base.AppliedDateTime = value; }
            get { return base.AppliedDateTime; }
        }

    }
}
