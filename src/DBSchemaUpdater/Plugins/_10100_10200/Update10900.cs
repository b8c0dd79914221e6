/*
 * Installs the stored procedure [keyAccesses].[ChangeKeyAccessesCylinderTypeByID] as schema update
 * 10900. ApplyUpdate checks that the connection can run a command, sends the CREATE PROCEDURE
 * batch, blocks on the returned task and turns any exception into false. The procedure rewrites
 * one byte, at 1-based position @CylinderOffset, of the Accesses value of every KeyAccesses row
 * for the given installation and system, whatever its key type; the bytes before and after that
 * position are spliced back unchanged.
 */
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
    /// Plugin class whose two fields below are filled lazily by the ID and ReleaseDateTime getters
    /// and copied along by Clone.
    /// </summary>
    public class Update10900 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // Computed once from GuidUtils.DnsNamespace and the full type name, then cached;
            // Guid.Empty in _Guid marks it as not yet computed.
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
                return "Create PROCEDURE [keyAccesses].[ChangeKeyAccessesCylinderTypeByID] ";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                return 10900;
                }
            }

        /// <summary>
        /// Release date time getter
        /// </summary>
        public override DateTime ReleaseDateTime
            {
            // Filled in on first read; the default(DateTime) value of the field stands for "not
            // yet set".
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
            // CONVERT(VARCHAR(4), byte, 1) renders the byte as text such as '0x5A', so character 3
            // is the high hex digit and character 4 the low one. With @Single = 1 the byte becomes
            // '0x0' plus the high digit, so 0x5A turns into 0x05; otherwise it becomes '0x' plus
            // the low digit plus '1', so 0x5A turns into 0xA1. @Total receives the number of
            // updated rows; @ListRecordVersion returns the stored RecordVersion for list 10
            // unchanged or, when no such row exists, inserts one with version 1 and returns 1.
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
@"CREATE PROCEDURE [keyAccesses].[ChangeKeyAccessesCylinderTypeByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   --@KeyType Int = 0,
    @CylinderOffset int = 0,
   @Single bit = 1,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
AS
BEGIN
   SET NOCOUNT OFF;
   
   -- if cylinder is set to single -> type of access  XY  is set to  0X
   -- if cylinder is set to double -> type of access  0X  is set to  X1  

   UPDATE  KeyAccesses  
      SET  Accesses =
         CASE @Single 
            WHEN 1 
               THEN 
                  SUBSTRING(Accesses, 1, @CylinderOffset -1 ) + 
                  CONVERT ( VARBINARY(max), ('0x0' + SUBSTRING(CONVERT(VARCHAR(4), SUBSTRING(Accesses, @CylinderOffset, 1) ,1 ), 3,1) ) ,1 ) + 
                    SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )
            ELSE 
                  SUBSTRING(Accesses, 1, @CylinderOffset -1 ) + 
                  CONVERT ( VARBINARY(max), ('0x' + SUBSTRING(CONVERT(VARCHAR(4), SUBSTRING(Accesses, @CylinderOffset, 1) ,1 ), 4,1) + '1' ) ,1 ) + 
                    SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )
      END
    WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  ;
   
   SET @total = @@ROWCOUNT
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 10);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 10, 1)
      END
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
        /// Explicit interface implementation forwarding to the base class, so the applied flag is
        /// one shared value whichever type it is reached through.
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
        /// Reads and writes go straight to the base class's AppliedDateTime, as with Applied.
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
