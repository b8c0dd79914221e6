/*
 * Creates the stored procedure [compatibilityVersions].[SelectAllCompatibilityVersions] as schema
 * version 187. The procedure takes no parameters and returns every CompatibilityVersions row in
 * ascending SchemaVersion order. It relies on the schema from version 181 and reads the table from
 * version 182. ApplyUpdate only defines the procedure and returns whether that statement
 * succeeded.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00187 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // First read computes the ID from the full type name and caches it. A rename or
                // namespace move changes it.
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

        public override string Description => "Creation of the Stored Procedure [compatibilityVersions].[SelectAllCompatibilityVersions] ";

        public override Int32 SchemaVersion => 187;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Fills the cache only while it holds default(DateTime).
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
        /// Shallow copy including cached fields. As a hiding member, it is not used through a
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

                // SELECT * makes the returned columns follow the table's definition, so a column
                // added later appears in the result. Rows that share a SchemaVersion, such as the
                // three rows inserted by version 189, come back in no fixed order relative to each
                // other. String.Format has no arguments, so the text must contain no braces.
                String query = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[SelectAllCompatibilityVersions]
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM CompatibilityVersions ORDER BY SchemaVersion;
END;");

                // The synchronous wait makes ApplyUpdate return only after the server replies.
                // Exceptions map to false.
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
        /// Inside this explicit member, Applied refers to the inherited member, so no self-call
        /// happens.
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
