/*
 * Creates table CompatibilityVersions as schema version 182, with columns InstallationType,
 * SchemaVersion, MinVersion and Version, all NOT NULL, on the PRIMARY filegroup. The table name
 * has no schema prefix, so it is created in the default schema of the connection's user and not in
 * [compatibilityVersions]. Version 183 adds the unique index over it, and versions 184 to 189
 * create procedures against it and fill it.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00182 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed once from the DNS namespace GUID and the type name, then
                // cached. Renaming the class changes it.
                if (_Guid == default(Guid))
                {
                    // Create a new GUID based on the GUID of the namespace DNS, and the type of the Update:
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Holds the release date after its first read. default(DateTime) means unset.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Creation of the CompatibilityVersions table";

        public override Int32 SchemaVersion => 182;

        public override DateTime ReleaseDateTime
        {
            get
            {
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
        /// Shallow copy including the cached values. As a hiding member, it is not reached through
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

                // The char(20) columns pad shorter text with spaces. For example, '0.1.5' (5
                // characters) is stored followed by 15 spaces, making 20 characters, and reads
                // back with that padding. This statement declares no key, so duplicate rows are
                // possible until the version 183 index exists. Creating the table again fails
                // because it already exists.
                String query = @"CREATE TABLE CompatibilityVersions (
    [InstallationType] [tinyint] NOT NULL,
   [SchemaVersion] [int] NOT NULL,
   [MinVersion] [char](20) NOT NULL,
   [Version] [char](20) NOT NULL          
) ON [PRIMARY];";

                // Blocking on the task keeps the update synchronous. Faults thrown by Wait end up
                // in the catch as false.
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
        /// Because explicit interface members cannot be named by their simple name inside the
        /// class, Applied binds to the inherited member.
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
