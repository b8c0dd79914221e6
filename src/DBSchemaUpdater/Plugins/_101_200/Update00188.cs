/*
 * Creates the stored procedure
 * [compatibilityVersions].[GetLastCompatibilityVersionByInstallationType] as schema version 188.
 * The procedure returns the CompatibilityVersions rows for one InstallationType, highest
 * SchemaVersion first, so the newest entry is the first row. It depends on the schema from version
 * 181 and the table from version 182. ApplyUpdate sends the definition, waits for it, and returns
 * its result or false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00188 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is derived from the full type name on first use, then cached. Renaming
                // the class changes it.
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
        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Creation of the Stored Procedure [compatibilityVersions].[GetLastCompatibilityVersionByInstallationType] ";

        public override Int32 SchemaVersion => 188;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned once, because default(DateTime) marks the cache as empty.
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
        /// Returns a shallow copy with the cached values. Being declared with new, it is bypassed
        /// by calls through a base-class reference.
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

                // The query has no TOP clause, so every row of the given type is returned, not
                // only the newest. For example, rows with SchemaVersion 189 and 200 come back as
                // 200, then 189. Rows with the same SchemaVersion but different MinVersion values
                // have no set order among themselves.
                String query = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[GetLastCompatibilityVersionByInstallationType]
    @InstallationType tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM CompatibilityVersions WHERE InstallationType = @InstallationType ORDER BY SchemaVersion DESC;
END;");

                // Waiting keeps the call synchronous. A fault thrown here is caught and reported
                // as false.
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
        /// Applied resolves to the inherited member, because an explicit interface property cannot
        /// be named by its simple name.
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
