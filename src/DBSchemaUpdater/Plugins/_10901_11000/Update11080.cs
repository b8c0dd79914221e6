/*
 * Replaces the body of keyAccesses.ChangeKeyAccessesCylinderTypeByID, schema step 11080. The
 * procedure rewrites one byte of the Accesses binary value for every key of an installation and
 * system. @CylinderOffset picks the byte, and @Single picks how it is rewritten. Afterwards the
 * procedure reports how many rows changed and reads the record version for list 10, inserting
 * version 1 when no row exists. ApplyUpdate sends the ALTER script over the connection and maps
 * any failure to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11080 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Lazily filled identifier. The default Guid marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "ALTER PROCEDURE [keyAccesses].[ChangeKeyAccessesCylinderTypeByID] to handle new values of accesses types "; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11080; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 15);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone. Cached fields are copied as they stand.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before building the script when the connection cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The byte at @CylinderOffset (1-based) is turned into hex text with CONVERT style
                // 1; for example, byte 0xAB becomes '0xAB'. With @Single = 1, the third character
                // (the high digit A) is kept and rebuilt as '0x0A', giving byte 0x0A. Otherwise
                // the fourth character (the low digit B) is doubled into '0xBB'. The bytes before
                // and after the offset are joined back unchanged. @KeyType is commented out, so it
                // is not a parameter.
                string query = "ALTER PROCEDURE [keyAccesses].[ChangeKeyAccessesCylinderTypeByID]" 
                    + "\r\n   @IDInstallation int = 0,"
                    + "\r\n   @IDSystem int = 0,"
                    + "\r\n   --@KeyType Int = 0,"
                    + "\r\n    @CylinderOffset int = 0,"
                    + "\r\n   @Single bit = 1,"
                    + "\r\n   @Total int OUTPUT,"
                    + "\r\n   @ListRecordVersion int OUTPUT   "

                    + "\r\nAS"
                    + "\r\nBEGIN\r\n"
                    + "   SET NOCOUNT OFF;\r\n"                    
                    + "   \r\n   -- if cylinder is set to single -> type of access  XY  is set to  0X"
                    + "\r\n   -- if cylinder is set to double -> type of access  0X  is set to  XX  "

                    + "\r\n\r\n   UPDATE  KeyAccesses  "
                    +"\r\n      SET  Accesses ="
                    + "\r\n         CASE @Single "
                    + "\r\n            WHEN 1 "
                    + "\r\n               THEN "
                    + "\r\n                  SUBSTRING(Accesses, 1, @CylinderOffset -1 ) + "
                    + "\r\n                  CONVERT ( VARBINARY(max), ('0x0' + SUBSTRING(CONVERT(VARCHAR(4), SUBSTRING(Accesses, @CylinderOffset, 1) ,1 ), 3,1) ) ,1 ) + "
                    + "\r\n                    SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )"
                    + "\r\n            ELSE "
                    + "\r\n                  SUBSTRING(Accesses, 1, @CylinderOffset -1 ) +                   "
                    + "\r\n                  CONVERT(VARBINARY(max),     ('0x' +     SUBSTRING(    CONVERT(VARCHAR(4),    SUBSTRING(Accesses, @CylinderOffset, 1) ,1)      ,4 ,1)       + "
                    + "\r\n                                                          SUBSTRING(    CONVERT(VARCHAR(4),    SUBSTRING(Accesses, @CylinderOffset, 1) ,1)      ,4 ,1)   )     , 1)  +"
                    + "\r\n                    SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )"
                    + "\r\n\r\n"
                    + "\r\n      END"
                    + "\r\n    WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  ;"
                    + "\r\n   \r\n   SET @total = @@ROWCOUNT"
                    + "\r\n   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 10);"
                    + "\r\n    IF @ListRecordVersion IS NULL " 
                    + "\r\n      BEGIN"
                    + "\r\n         SET @ListRecordVersion = 1"
                    + "\r\n         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 10, 1)"
                    + "\r\n      END"
                    + "\r\nEND;";
                // Inside the script, SET @total must stay directly after the UPDATE, because
                // @@ROWCOUNT describes only the latest statement. The task is waited on so the
                // bool result is final.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // ALTER PROCEDURE fails when the procedure does not exist. That, like any other
                // exception, comes back as false.
                return false;
            }
        }

        #endregion
    }
}
