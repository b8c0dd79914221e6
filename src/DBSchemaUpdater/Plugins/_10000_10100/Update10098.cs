/*
 * Redefines column FunctionalityKey of table EncryptionKeys as nullable varbinary(32), registered
 * as schema version 10098. ApplyUpdate sends one ALTER statement over the given connection and
 * waits for it to finish. It returns the task's result, or false when the connection is not ready
 * or anything throws. ID and ReleaseDateTime fill their backing fields lazily, and the explicit
 * interface members hand Applied and AppliedDateTime to the inherited state.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10098 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // An empty GUID means the value is not yet computed. The name fed in is the full
                // type name, so it depends on both the class name and its namespace.
                if (_Guid == default(Guid))
                {
                    // Create a new GUID based on the GUID of the namespace DNS, and the type of the Update:
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Backing field for ReleaseDateTime. It stays at default(DateTime) until the getter first
        /// runs.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion Attributes

        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Alter the fields in the EncryptionKeys Table to store only 16 bytes";

        public override Int32 SchemaVersion => 10098;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 07, 20);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// MemberwiseClone copies every field, including the cached ID and date. Hiding the base
        /// Clone with new means only calls made through this type reach this method.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                // When the connection is not ready, nothing is sent and the update reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Existing values longer than 32 bytes make SQL Server reject the change.
                String query = @"ALTER TABLE EncryptionKeys  
ALTER COLUMN FunctionalityKey varbinary(32) NULL;";

                // Blocking on the task keeps ApplyUpdate synchronous, so the result is known
                // before it returns.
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
        /// AppliedDateTime here resolves to the inherited member, because an explicit interface
        /// property cannot be named by its simple name inside the class.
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
