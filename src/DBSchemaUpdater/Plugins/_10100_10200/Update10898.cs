using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading.Tasks;
using CustomExceptions;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10100_10200
    {
    /// <summary>
    /// Schema step 10898: alters CreateKeyAccesses to also write ParentID, with 0 as its default
    /// value.
    /// </summary>
    public class Update10898 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // Name-based GUID from the type name, so it stays the same across runs.
            get
                {
                // ID view above
                if (_Guid == Guid.Empty)
                    {
                    // Generate GUID
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                    }

                // Return Id
                return _Guid;
                }
            }

        /// <summary>
        /// Update Short Description Getter
        /// </summary>
        public override string Description
            {
            get
                {
                // ALTER needs the procedure to exist already and the ParentID column from step
                // 10896.
                return "Alter PROCEDURE [keyAccesses].[CreateKeyAccesses] to add ParentID field";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                // Ordered after 10896; with a lower number the INSERT would name a column that
                // does not exist yet.
                return 10898;
                }
            }

        /// <summary>
        /// Release date time getter
        /// </summary>
        public override DateTime ReleaseDateTime
            {
            // Cached on first read; default(DateTime) means not yet set.
            get
                {
                // attributes
                if (_ReleaseDateTime == default(DateTime))
                    {
                    // Initialization - Year, month, day
                    _ReleaseDateTime = new DateTime(2016, 5, 2);
                    }

                // Return release date and time
                return _ReleaseDateTime;
                }
            }

        /// <summary>
        /// Get a Copy of the Instance
        /// </summary>
        /// <returns>Copy</returns>
        public IDatabaseUpdatePlugin Clone()
            {
            // Return copy
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
            }

        /// <summary>
        /// Apply Plugin Update Method Implementation
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>Success</returns>
        public override bool ApplyUpdate(object connection)
            {
            // Errors from the ALTER come back as false through the catch.
            try
                {
                // Validate connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    {
                    // Return exit error
                    return false;
                    }

                // Create query statement
                string commandText = 
@"ALTER PROCEDURE [keyAccesses].[CreateKeyAccesses]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @ParentID int = 0,
    @Accesses varBinary(max)
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO KeyAccesses 
        (IDInstallation, IDSystem, KeyType, IDKey, Accesses, ParentID)
    VALUES 
        (@IDInstallation, @IDSystem, @KeyType, @IDKey, @Accesses, @ParentID);
END;
";

                // Execute non query command
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Wait for operation to complete
                task.Wait();

                // Return success
                return task.Result;
                }
            catch
                {
                // Return error
                return false;
                }
            }
        
        /// <summary>
        /// Forwards to the base class, keeping one applied flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
            { 
            get 
                {
                return base.Applied;
                }
            set
                {
                base.Applied = value;
                }
            }

        /// <summary>
        /// Forwards to the base class, keeping one applied time.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
            { 
            get 
                {
                return base.AppliedDateTime;
                }
            set
                {
                base.AppliedDateTime = value;
                }
            }
        }
    }
