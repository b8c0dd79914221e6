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
    /// Schema step 10899: creates a procedure that deletes the key accesses matching installation,
    /// system, key type and ParentID.
    /// </summary>
    public class Update10899 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // Name-based GUID from the type name; it stays the same as long as the class name
            // does.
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
                // Relies on the ParentID column added by step 10896, so it must run after that
                // step.
                return "Create PROCEDURE [keyAccesses].[DeleteKeyAccessesByParentID] ";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                // Ordered after 10896, which adds the column this procedure filters on.
                return 10899;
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
            // A CREATE that fails, for example because the procedure already exists, returns false
            // here instead of throwing.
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
@"CREATE PROCEDURE [keyAccesses].[DeleteKeyAccessesByParentID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @ParentID int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM KeyAccesses WHERE (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND ParentID = @ParentID);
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
