/*
 * Creates the stored procedure [compatibilityVersions].[UpdateVersion] as schema version 185.
 * Given an InstallationType, SchemaVersion and MinVersion, the procedure overwrites only the
 * Version column of the matching CompatibilityVersions row. Because version 183 makes that triple
 * unique, a call changes at most one row. ApplyUpdate defines the procedure over the given
 * connection and returns the result, or false on an unready connection or any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00185 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is built from the full type name on first read and cached, so it changes
                // if the class is renamed or moved.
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

        public override string Description => "Creation of the Stored Procedure [compatibilityVersions].[UpdateVersion] ";

        public override Int32 SchemaVersion => 185;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Runs only while the field still holds default(DateTime).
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
        /// Shallow copy with the cached fields. As a new member, it is not dispatched through a
        /// base-class reference.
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

                // The key columns are only used in WHERE and never changed, so the row stays under
                // the same unique-index entry. If no row matches, nothing is updated and no error
                // is raised. SQL Server's = ignores trailing spaces, so '0.1.5' matches the same
                // value stored padded to 20 characters. With no format arguments, a brace in this
                // text would make String.Format throw.
                String query = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[UpdateVersion]
    @InstallationType tinyint,
    @SchemaVersion int,
    @MinVersion char(20), 
   @Version char(20)
AS 
BEGIN    
    SET NOCOUNT ON;
    UPDATE CompatibilityVersions SET 
        Version = @Version
WHERE (SchemaVersion = @SchemaVersion) AND (MinVersion = @MinVersion) AND (InstallationType = @InstallationType);
END;");

                // The synchronous wait means the method returns only after the server has
                // answered. Exceptions become false.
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

        /// <summary>
        /// AppliedDateTime resolves to the inherited member, because the explicit property is not
        /// reachable by its simple name.
        /// </summary>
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
