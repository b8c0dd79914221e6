/*
 * Creates the keyGroups database schema owned by dbo, which gives key group stored procedures a
 * namespace to live in. The class reports its identity and version through cached properties.
 * ApplyUpdate sends the one statement and waits for its outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00066 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create schema [keyGroups]"; }
        }

        public override int SchemaVersion
        {
            get { return 66; }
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

                // CREATE SCHEMA must be the only statement in its batch, which is why it is sent
                // by itself. AUTHORIZATION [dbo] makes dbo the owner. If the schema already
                // exists, the command fails and the step returns false.
                var query = "CREATE SCHEMA [keyGroups] AUTHORIZATION [dbo];";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// The constructor does nothing beyond default field initialisation.
        /// </summary>
        public Update00066()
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
