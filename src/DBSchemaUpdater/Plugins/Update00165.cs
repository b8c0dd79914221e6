/*
 * Adds a non-unique nonclustered index on (IDInstallation, IDSystem, CKeyType, ID) to the CKeys
 * table. Within one installation and system it orders entries by type and then by ID, which serves
 * lookups filtered by CKeyType. ApplyUpdate checks the connection, executes the statement
 * synchronously and reports false when the connection is not ready or anything throws.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Creation of the CKeys index 
    /// </summary>
    public class Update00165 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Lazily derived from GuidUtils.DnsNamespace and the type's full name, then
                    // cached in _Guid.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Creation of the CKeys index ";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 165;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 1);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Public Methods

        #region Public Methods

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }
                // Column order matters: rows for installation 1, system 2 and type 3 sit together
                // sorted by ID, but a query on CKeyType alone cannot seek on this index because
                // the two leading columns come first. The index is not declared unique; uniqueness
                // of (IDInstallation, IDSystem, ID) comes from the index added by Update00163.
                var sqlCommand = $@"CREATE NONCLUSTERED INDEX [CKey_IND_IDInstallation_IDSystem_CKeyType_ID] ON {DatabaseUtils.GetDBTableName("CKeys")} 
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
    [CKeyType] ASC,
    [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";

                var task = connection.ExecuteNonQuery(sqlCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
