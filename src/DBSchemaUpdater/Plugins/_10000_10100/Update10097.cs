/*
 * Redefines column LauncherSourceKey of table EncryptionKeys as nullable varbinary(32) for schema
 * version 10097. A caller reads the ID and metadata properties, then calls ApplyUpdate with a
 * connection object. It gets true only when the ALTER statement ran and reported success. The
 * Applied and AppliedDateTime interface members pass reads and writes through to the inherited
 * members.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10097 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed on first read and then cached. Its input is
                // GetType().ToString(), so renaming the class or moving it to another namespace
                // changes the ID.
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

        public override string Description => "Alter the fields in the EncryptionKeys Table to store only 16 bytes";

        public override Int32 SchemaVersion => 10097;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the cache as unset, so the fixed date is assigned once
                // and then reused.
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
        /// Makes a shallow copy, so the cached ID and release date come along with it. Because it
        /// is declared with new, a call through a base-class reference runs the base Clone instead.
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

                // SQL Server refuses to shrink the column while any stored value is longer than 32
                // bytes. NULL lets rows keep no value in this column.
                String query = @"ALTER TABLE EncryptionKeys  
ALTER COLUMN LauncherSourceKey varbinary(32) NULL;";

                // Wait blocks until the command ends. A fault in the task is rethrown here and,
                // like any other exception, becomes false in the catch.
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
        /// Inside an explicit interface member, the simple name Applied binds to the inherited
        /// member and not to this property, so there is no recursion.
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
