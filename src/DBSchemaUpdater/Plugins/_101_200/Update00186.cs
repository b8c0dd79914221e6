/*
 * Creates the stored procedure [compatibilityVersions].[DeleteCompatibilityVersion] as schema
 * version 186. The procedure removes the CompatibilityVersions row identified by InstallationType,
 * SchemaVersion and MinVersion. The unique index from version 183 means it deletes at most one row
 * per call. ApplyUpdate sends the CREATE PROCEDURE text, waits for it, and reports true only on
 * success.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00186 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed once from the full type name and kept in _Guid. Renaming the class
                // yields a different ID.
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

        public override string Description => "Creation of the Stored Procedure [compatibilityVersions].[DeleteCompatibilityVersion] ";

        public override Int32 SchemaVersion => 186;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the field as unset, so this assignment happens once.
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
        /// Returns a shallow copy that keeps the cached ID and date. A base-typed reference calls
        /// the base Clone, because this one hides it rather than overriding it.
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

                // The procedure takes no @Version, since the three key columns alone pick the row.
                // A call with no matching row deletes nothing and raises no error. Because =
                // ignores trailing spaces, a MinVersion of '0.1.5' matches the padded char(20)
                // value. The procedure text must stay alone in its batch and free of braces,
                // because String.Format is called here without arguments.
                String query = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[DeleteCompatibilityVersion]
    @InstallationType tinyint,
    @SchemaVersion int,
    @MinVersion char(20)
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM CompatibilityVersions WHERE (SchemaVersion = @SchemaVersion) AND (MinVersion = @MinVersion) AND (InstallationType = @InstallationType);
END;");

                // Blocks until the server finishes. Any exception from the task turns into false.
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
        /// Applied here binds to the inherited member, since the explicit interface property cannot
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
