/*
 * Adds a unique index on KeyGroups over installation, system and ID. This is the only constraint
 * that keeps that triple unique, since the table was created without a key. Like its neighbours,
 * the class exposes cached metadata and a synchronous ApplyUpdate that turns failures into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00064: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        /// <summary>
        /// This description is identical to the ones at versions 63 and 65, so only the schema
        /// version and the type-derived ID tell these steps apart.
        /// </summary>
        public override string Description
        {
            get { return "Creation of the KeyGroups index "; }
        }

        public override int SchemaVersion
        {
            get { return 64; }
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

                // Building the unique index fails if KeyGroups already holds duplicate triples.
                // For example, two rows with installation 1, system 1 and ID 7 would stop the step
                // with false. With IGNORE_DUP_KEY = OFF, a later insert of a duplicate triple
                // raises an error instead of the row being skipped.
                var query = string.Format("CREATE UNIQUE NONCLUSTERED INDEX [KeyGroups_IND_IDInstallation_IDSystem_ID] ON {0} \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC,\r\n   [ID] ASC\r\n)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("KeyGroups"));

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// No setup is needed; the getters compute the ID and date on demand.
        /// </summary>
        public Update00064()
        {
        }

        #region IDatabaseUpdatePlugin Members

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

        /// <summary>
        /// Both accessors delegate to base.AppliedDateTime.
        /// </summary>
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
