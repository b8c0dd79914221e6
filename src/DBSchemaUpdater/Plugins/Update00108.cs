/*
 * Adds an integer serial-number column to the electronic-keys table, filled with 0 for existing
 * rows. The single ALTER TABLE runs through the same check, execute and wait path as the other
 * plugins. Steps 109 and 110 then extend the insert and update procedures to use the column.
 */
using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00108  : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Once a non-empty GUID is stored, later reads return it without recomputing.
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Alter table ElectronicKeys with [ProgrammingInfo_SerialNumber]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 108;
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

                // {0} receives the name from GetDBTableName, so the statement targets whatever
                // table that helper returns for ElectronicKeys. The default constraint gets a
                // server-generated name.
                string queryString =
                    String.Format(@"ALTER TABLE {0} ADD ProgrammingInfo_SerialNumber int NOT NULL DEFAULT 0",
                            DatabaseUtils.GetDBTableName("ElectronicKeys"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// State written through the interface is stored by the base class members.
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
