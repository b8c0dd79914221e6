/*
 * Defines the schema update that creates the stored procedure [firmwares].[SetFirmwareAssigned].
 * ApplyUpdate checks the connection, sends one CREATE PROCEDURE batch through
 * DatabaseUtils.ExecuteNonQuery, waits for the task and returns its bool. ID and ReleaseDateTime
 * are computed on first read and cached.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10861 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // default(Guid) marks the ID as not yet computed. It is then built from
                // GuidUtils.DnsNamespace and the full runtime type name, and kept for later reads.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "CREATE PROCEDURE [downloaders].[SetFirmwareAssigned]"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10861; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 20);
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Declared with new, so it hides the base Clone rather than overriding it. MemberwiseClone
        /// makes a shallow copy that carries the cached fields.
        /// </summary>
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

                // The procedure sets Assigned and increments RecordVersion on the Firmwares row
                // whose ID is @IDFirmware. OUTPUT captures the new version into @TempTable, and
                // from there it goes into @NewRecordVersion, so a row at version 7 yields 8. If no
                // row matches, the table is empty and @NewRecordVersion keeps the value the caller
                // passed. CREATE PROCEDURE must open its batch, so no statement can come before it
                // in this text.
                string commandText = "CREATE PROCEDURE [firmwares].[SetFirmwareAssigned] \r\n" +
               "    @IDFirmware int,\r\n" +
               "    @Assigned bit,\r\n" +
               "   @NewRecordVersion int OUTPUT\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT OFF;\r\n" +
               "\r\n" +
               "   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" +
               "\r\n" +
               "   UPDATE Firmwares SET \r\n" +
               "         Assigned = @Assigned,\r\n" +
               "            RecordVersion = RecordVersion + 1 \r\n" +
               "      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
               "      WHERE ID = @IDFirmware\r\n" +
               "\r\n" +
               "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
               "   \r\n" +
               "END ;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Wait blocks until the command ends. A faulted task throws here and is caught
                // below.
                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                // Any exception, from the check, the command or Wait, becomes false.
                return false;
            }
        }

        #endregion
    }
}
