/*
 * Creates a non-unique index on KeyGroups over installation, system and mechanical position, which
 * serves lookups of the key groups under one position. The table comes from version 62. As in the
 * other steps, the metadata is cached lazily, and ApplyUpdate blocks until the statement
 * completes, returning false on an unready connection or any exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00063: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Creation of the KeyGroups index "; }
        }

        public override int SchemaVersion
        {
            get { return 63; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                { _ReleaseDateTime = new DateTime(2014, 7, 23); }

                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // string.Format puts the name returned by GetDBTableName("KeyGroups") in place of
                // {0}, so the index targets whatever physical name that call resolves.
                // DROP_EXISTING = OFF means the statement fails when an index with this name
                // already exists, so a repeated run ends in the catch and returns false.
                var query = string.Format("CREATE NONCLUSTERED INDEX [KeyGroups_IND_IDInstallation_IDSystem_IDMechanicalPosition] ON {0} \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC,\r\n   [IDMechanicalPosition] ASC\r\n)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("KeyGroups"));

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                // The returned bool reflects the outcome of the command itself.
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// This constructor is empty, and all state is filled lazily by the property getters.
        /// </summary>
        public Update00063()
        {
        }

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// The explicit interface property forwards both get and set to base.Applied.
        /// </summary>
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
