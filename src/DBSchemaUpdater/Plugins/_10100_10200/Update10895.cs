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
    public class Update10895 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // Name-based GUID from the type name; renaming the class changes the ID.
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
                // With From 3 and To 5 on 8 bytes, the procedure keeps bytes 1 to 2 and bytes 6 to
                // 8, 5 bytes in all.
                return  "Create the store procedure  [keyAccesses].[DeletekeyAccessesCylindersRangeByIDSystem]";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                // Ordered between 10894 and 10896.
                return 10895;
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
            // Errors from the CREATE come back as false through the catch.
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
                   @" 
  CREATE  PROCEDURE [keyAccesses].[DeletekeyAccessesCylindersRangeByIDSystem]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @FromCylinder int = -1,
   @ToCylinder int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
AS
BEGIN
   SET NOCOUNT ON;
    --
   UPDATE  KeyAccesses  
      SET  Accesses = SUBSTRING(Accesses, 1, @FromCylinder -1 ) + SUBSTRING(Accesses, @ToCylinder +1 , datalength(accesses)) 
    WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  ;
   
   SET @Total = @@ROWCOUNT;

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)
      END
END 

  ;";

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
