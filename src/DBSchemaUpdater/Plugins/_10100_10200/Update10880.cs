/*
 * Defines the schema update that rewrites [keyAccesses].[GetKeyAccessesCLIQGoRange], a paged read
 * of key accesses for one system. ApplyUpdate sends the ALTER text on a ready connection, waits
 * for the command and returns its bool, or false on any exception.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10880 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // ID computed once from the type name, then reused.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Alter the store procedures [keyAccesses].[GetKeyAccessesCLIQGoRange]"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10880; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 27);
                return this._ReleaseDateTime;
            }
        }

        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // @FromKey and @ToKey are 1-based, inclusive row positions in IDKey order, not key
                // IDs. For example, 11 and 20 give OFFSET 10 ROWS FETCH NEXT 10, which is the 11th
                // to 20th key. @FromKey must be at least 1 and @ToKey not below it, since OFFSET
                // cannot be negative and FETCH needs a positive count. Each row returns
                // SUBSTRING(Accesses, @FromCylinder, @ToCylinder - @FromCylinder + 1), so
                // cylinders 5 to 8 give 4 characters or bytes starting at position 5. Only rows
                // with KeyType 3 count.
                string commandText = "ALTER PROCEDURE [keyAccesses].[GetKeyAccessesCLIQGoRange] \r\n" +
               "    @IDInstallation int = -1,\r\n" +
               "   @IDSystem int = -1,\r\n" +
               "   @FromKey int = 0,\r\n" +
               "   @ToKey int = 0,\r\n" +
               "   @FromCylinder int = 0,\r\n" +
               "   @ToCylinder int = 0,\r\n" +
               "   @Total int OUTPUT,\r\n" +
               "   @ListRecordVersion int OUTPUT   \r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "      \r\n" +
               "   SELECT IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses \r\n" +
               "    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3)  ORDER BY IDKey OFFSET @FromKey - 1 ROWS FETCH NEXT (@ToKey - @FromKey + 1) ROWS ONLY   \r\n" +
               "\r\n" +
               "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3));\r\n" +
               "   \r\n" +
               "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);\r\n" +
               "    IF @ListRecordVersion IS NULL \r\n" +
               "      BEGIN\r\n" +
               "         SET @ListRecordVersion = 1\r\n" +
               "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)\r\n" +
               "      END\r\n" +
               "END;";

                // Besides the page, the procedure sets @Total to the number of all matching
                // KeyType 3 rows and reads ListRecordVersion for list 4. If that row is missing,
                // it inserts (IDInstallation, IDSystem, 4, 1) and returns 1, so this read can also
                // write. That INSERT has no column list and depends on the table's column order.
                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
