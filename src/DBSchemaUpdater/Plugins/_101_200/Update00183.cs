/*
 * Adds a unique nonclustered index over InstallationType, SchemaVersion and MinVersion of table
 * CompatibilityVersions as schema version 183. It needs the table created by version 182. From
 * then on, no two rows may share that triple, which limits the update and delete procedures of
 * versions 185 and 186 to at most one row each. ApplyUpdate returns the statement's result, or
 * false on an unready connection or any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00183 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is cached after the first read. The input is the full type name, so
                // moving or renaming the class alters it.
                if (_Guid == default(Guid))
                {
                    // Create a new GUID based on the GUID of the namespace DNS, and the type of the Update:
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;

        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Creation of the CompatibilityVersions index ";

        public override Int32 SchemaVersion => 183;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Sets the fixed release date once, because default(DateTime) is treated as unset.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 5);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Copies all fields shallowly, including the cached ID. Declared with new, so it is not
        /// chosen through a base-class reference.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Unlike the other scripts, the table name comes from DatabaseUtils.GetDBTableName
                // and is inserted at {0}. IGNORE_DUP_KEY = OFF makes an insert of an existing
                // triple fail with an error. For example, a second row with InstallationType 2,
                // SchemaVersion 189 and MinVersion '0.1.5' is rejected. Building the index also
                // fails if the table already holds such duplicates, and ONLINE = OFF keeps the
                // table locked while it is built.
                String query = String.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [CompatibilityVersions_IND_InstallationType_SchemaVersion_MinVersion] ON {0} 
(
    [InstallationType] ASC,
   [SchemaVersion] ASC,
    [MinVersion] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("CompatibilityVersions"));

                // The wait makes the call synchronous. An exception from the task becomes false in
                // the catch.
                Task<Boolean> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion Methods

        #region Interface implementation

        /// <summary>
        /// Applied refers to the inherited member, so no recursion occurs in these accessors.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return Applied;
            }

            set
            {
                Applied = value;
            }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return AppliedDateTime;
            }

            set
            {
                AppliedDateTime = value;
            }
        }
        #endregion Interface implementation

        #endregion Interface implementation
    }
}
