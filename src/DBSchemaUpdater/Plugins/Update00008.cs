/*
 * Moves the schema to version 8 by adding a unique nonclustered index on IDInstallation and ID to
 * the Downloaders table. That table is the one created in version 7, so version 7 must run first.
 * ApplyUpdate checks the connection, sends one CREATE INDEX statement, returns its outcome and
 * turns every exception into false. ID and release date are lazily cached as in the other plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00008 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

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

        public override string Description
        {
            get { return "Create the Index for the Downloaders table"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 8; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 7);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the method returns false and no index is
                // attempted.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The table is named here as [dbo].[Downloaders] rather than through
                // GetDBTableName. With IGNORE_DUP_KEY OFF, an insert that repeats an installation
                // and ID pair raises an error instead of being silently dropped. Creating the
                // index fails if such duplicates already exist, and the caught error gives false.
                String CommandText = String.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [Donwloaders_IND_IDInstallation_ID] ON [dbo].[Downloaders] 
(
   [IDInstallation] ASC,
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, 
ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];");
                // Result blocks until the index is built and returns its boolean.
                return DatabaseUtils.ExecuteNonQuery(connection, CommandText).Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
