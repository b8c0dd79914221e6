/*
 * Creates keyAccesses.UpdateAccessesCylindersByParentID, which overwrites one position of the
 * Accesses binary for many keys in one call. The procedure shreds the XML list into a table
 * variable and returns that table as a result set. It then splices each key's new bytes into its
 * stored Accesses, reports the updated row count in @Total, and returns the version of list 17,
 * creating that row at 1 when missing. The C# side only checks the connection, sends the text and
 * waits.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11103 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Derived once from the full type name and cached. A zero Guid is treated as not yet
      /// computed.
      /// </summary>
      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "Create store procedure [keyAccesses].[UpdateAccessesCylindersByParentID]"; } }

      public override int SchemaVersion { get { return 11103; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 08, 01);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Shallow copy: the cached _Guid and _ReleaseDateTime values travel with the clone.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The UPDATE keeps bytes 1 to @CylinderOffset-1, appends the key's new bytes, then
            // keeps the bytes after @CylinderOffset, so the byte at that 1-based position is
            // replaced. For example, 0xAABBCC with offset 2 and new 0x11 becomes 0xAA11CC. An
            // offset below 1 gives SUBSTRING a negative length, which SQL Server rejects. A list
            // repeating an IDKey and KeyType pair makes the subquery return several rows and fail.
            // @Total is read straight after the UPDATE, so @@ROWCOUNT counts only the rows that
            // also match installation, system, parent and @KeyType.
            string SQL = "CREATE  PROCEDURE [keyAccesses].[UpdateAccessesCylindersByParentID]\r\n"
                   + "   @IDInstallation int = 0,\r\n"
                   + "   @IDSystem int = 0,\r\n"
                   + "   @KeyType int = 0,\r\n"
                   + "   @IDParent int = 0,\r\n"
                   + "   @CylinderOffset int = 0,\r\n"
                   + "   @NewAccessXML varchar(max),\r\n"
                   + "   @ListRecordVersion int OUTPUT,\r\n"
                   + "   @Total int OUTPUT\r\nAS\r\nBEGIN\r\n"
                   + "   SET NOCOUNT ON;\r\n"
                   + "\r\n"
                   + "   DECLARE @ListNewAccessesXML as xml;\r\n"
                   + "    \r\n"
                   + "\r\n"
                   + "   -- Create temp talbe to load the xml list\r\n"
                   + "   DECLARE @NewAccessesTempTable TABLE (IDKey int, KeyType tinyint, NewAcces varbinary(max))\r\n"
                   + "   SELECT @ListNewAccessesXML  = @NewAccessXML\r\n"
                   + "\r\n"
                   + "   -- Load the xml systems list\r\n"
                   + "   INSERT INTO @NewAccessesTempTable (IDKey, KeyType, NewAcces)\r\n"
                   + "   SELECT  M.Item.query('./IDKey').value('.','int') IDKey,  \r\n"
                   + "         M.Item.query('./KeyType').value('.','tinyint') KeyType,  \r\n"
                   + "         M.Item.query('./Access').value('.','varbinary(max)') NewAcces  \r\n"
                   + "     FROM @ListNewAccessesXML.nodes('/ArrayOfKeyAccessesSerializable /KeyAccessesSerializable') AS M(Item)\r\n"
                   + "   \r\n"
                   + "   Select * From @NewAccessesTempTable\r\n"
                   + "    --RIGHT('00' + CONVERT(VARCHAR, MyNumber), 2)\r\n"
                   + "   UPDATE  T1  \r\n"
                   + "      SET  T1.Accesses = SUBSTRING(T1.Accesses, 1, @CylinderOffset -1 ) + \r\n"
                   + "                        (Select T2.NewAcces from @NewAccessesTempTable T2 where T1.IDKey = T2.IDKey and T1.KeyType = T2.KeyType) + \r\n"
                   + "                        SUBSTRING(T1.Accesses, @CylinderOffset +1 , datalength(T1.Accesses)) \r\n"
                   + "      from KeyAccesses T1\r\n"
                   + "\r\n"
                   + "      INNER JOIN @NewAccessesTempTable T3\r\n"
                   + "      ON T1.IDKey = T3.IDKey and T1.KeyType = T3.KeyType\r\n"
                   + "      Where T1.IDInstallation = @IDInstallation and T1.IDSystem = @IDSystem and T1.ParentID = @IDParent and T1.KeyType = @KeyType\r\n"
                   + "   \r\n"
                   + "   SET @Total = @@ROWCOUNT;\r\n"
                   + "\r\n"
                   + "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 17);\r\n"
                   + "    IF @ListRecordVersion IS NULL \r\n"
                   + "      BEGIN\r\n"
                   + "         SET @ListRecordVersion = 1\r\n"
                   + "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 17, 1)\r\n"
                   + "      END\r\n"
                   + "END;";

            // Executing this only creates the procedure. None of its statements run until it is
            // called.
            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            TaskQuery.Wait();
            return TaskQuery.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
