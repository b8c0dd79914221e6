/*
 * Creates the stored procedure [compatibilityVersions].[CreateCompatibilityVersion] as schema
 * version 184. The procedure inserts one CompatibilityVersions row from its four parameters. It
 * lives in the schema from version 181 and writes to the table from version 182, whose unique
 * index from version 183 rejects a repeated (InstallationType, SchemaVersion, MinVersion) triple.
 * ApplyUpdate only defines the procedure and never calls it.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00184 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Lazy, cached ID built from the type's full name. A rename changes the ID.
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

        public override string Description => "Creation of the Stored Procedure [compatibilityVersions].[CreateCompatibilityVersion] ";

        public override Int32 SchemaVersion => 184;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is assigned on first read. default(DateTime) marks the cache as empty.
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
        /// Shallow copy including cached fields. The hiding declaration is ignored by calls through
        /// a base-class reference.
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

                // CREATE PROCEDURE must be the only statement in its batch, so the text holds
                // nothing else. String.Format gets no arguments here, so the text passes through
                // unchanged as long as it contains no braces. Any brace would throw, and the catch
                // would turn that into false. SET NOCOUNT ON suppresses the row-count message for
                // the INSERT.
                String query = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[CreateCompatibilityVersion]
    @InstallationType tinyint,
    @SchemaVersion int,
    @MinVersion char(20), 
   @Version char(20)
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO CompatibilityVersions (InstallationType, SchemaVersion, MinVersion, Version)
   VALUES (@InstallationType, @SchemaVersion, @MinVersion, @Version);
END;");

                // Waiting on the task keeps the method synchronous. A failure rethrown by Wait
                // ends as false.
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
        /// The simple name Applied cannot reach this explicit member, so it binds to the inherited
        /// member.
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
