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
    /// Schema step 10894: creates the procedure that appends a byte block to the Accesses of every
    /// key of one installation, system and key type.
    /// </summary>
    public class Update10894 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // The ID is a name-based GUID built from the full type name, so it stays the same
            // across runs and instances; renaming or moving the class changes it.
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
                // Returned text only; the procedure name actually created is the one in the
                // command text below.
                return "Create the store procedure  [keyAccesses].[AddkeyAccessesCylindersRangeByIDSystem]";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                // Version numbers set the order of the steps; this one is applied before 10895 to
                // 10900.
                return 10894;
                }
            }

        /// <summary>
        /// Release date time getter
        /// </summary>
        public override DateTime ReleaseDateTime
            {
            // Built on first read and cached; default(DateTime) marks it as not yet set.
            get
                {
                // attributes
                if (_ReleaseDateTime == default(DateTime))
                    {
                    // Initialization - Year, month, day
                    _ReleaseDateTime = new DateTime(2016, 4, 29);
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
            // Any exception, including one wrapped by the task, is turned into a false result
            // instead of being thrown.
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
                   @"    CREATE PROCEDURE [keyAccesses].[AddkeyAccessesCylindersRangeByIDSystem]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @KeyType int = 0,
   @NewAccesses varBinary(max),
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
AS
BEGIN
   SET NOCOUNT ON;
    --
   UPDATE  KeyAccesses  
      SET  Accesses = Accesses + @NewAccesses
    WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType ;
   
   SET @Total = @@ROWCOUNT;

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)
      END
END  ;";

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
        /// Explicit interface members forward to the base class, so the interface and the base
        /// share one flag.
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
        /// Forwards to the base class so both views report the same time.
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
