/*
 * Adds a non-unique index on KeyGroups over installation and system only, which supports queries
 * that list every key group of a system. Cached metadata and the blocking ApplyUpdate follow the
 * same pattern as versions 63 and 64.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00065: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // This description text is shared with versions 63 and 64.
            get { return "Creation of the KeyGroups index "; }
        }

        public override int SchemaVersion
        {
            get { return 65; }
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

                // The index name is fixed, so rerunning this step after success fails because
                // DROP_EXISTING is OFF, and false is returned. The target table name comes from
                // GetDBTableName.
                var query = string.Format("CREATE NONCLUSTERED INDEX [KeyGroups_IND_IDInstallation_IDSystem] ON {0} \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC\r\n)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("KeyGroups"));

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// The empty constructor leaves both cached fields at their defaults until the first
        /// property read.
        /// </summary>
        public Update00065()
        {
        }

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// The applied flag is stored only in the base class; this member just routes interface
        /// access to it.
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
