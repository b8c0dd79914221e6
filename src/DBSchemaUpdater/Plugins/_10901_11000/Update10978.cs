/*
 * Schema update 10978 creates [aaKeys].[SetAAKeyProgrammingInformation]. In one UPDATE, this
 * procedure records the programming mode, the timestamp and the electronic product used for one
 * AAKeys row, sets a flag bit in Lockings, and returns the row's RecordVersion after the update.
 * ApplyUpdate runs the batch synchronously and reports the outcome as a bool, with exceptions
 * mapped to false.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10978 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;


        public override Guid ID 
        {
            get {
                if (_Guid == default(Guid))
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
    
                return _Guid;
            }
        }

        public override string Description
        {
            get {return "Create the stored procedure [aaKeys].[SetAAKeyProgrammingInformation]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10978;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 23);
    
                return _ReleaseDateTime;
            }
        }



        /// <summary>
        /// MemberwiseClone gives a shallow copy that shares the cached ID and release date values.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                // Exits with false before building the query when the connection cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // All three ProgrammingInfo columns and Lockings change in the same statement, so
                // a reader never sees a partial set for the row. Lockings | 2 sets the bit with
                // value 2 and keeps every other bit: 5 becomes 7, 2 stays 2, 0 becomes 2, and a
                // NULL Lockings stays NULL. As in SetAAKeyMarking, OUTPUT captures the updated
                // RecordVersion into @TempTable. If no row has ID = @IDKey, the output parameter
                // is left with whatever value the caller supplied.
                string Query = ""+
                                "CREATE PROCEDURE [aaKeys].[SetAAKeyProgrammingInformation]   \r\n" +
                                "   @IDKey int = 0,\r\n" +
                                "   @ProgrammingMode TinyInt,\r\n" +
                                "    @ProgrammingDateTime DateTime2(7),    \r\n" +
                                "    @IDElectronicProductUsed Int,\r\n" +
                                "    @NewRecordVersion int OUTPUT\r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT OFF;\r\n" +
                                "\r\n" +
                                "    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
                                "\r\n" +
                                "   UPDATE AAKeys \r\n" +
                                "        SET ProgrammingInfo_Mode = @ProgrammingMode,\r\n" +
                                "                ProgrammingInfo_DateTime = @ProgrammingDateTime,\r\n" +
                                "                ProgrammingInfo_IDElectronicProductUsed = @IDElectronicProductUsed,\r\n" +
                                "                Lockings = Lockings | 2\r\n" +
                                "        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                                "       WHERE (ID = @IDKey) \r\n" +
                                "\r\n" +
                                "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
                                "\r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Blocks until the CREATE completes. Errors surface as exceptions that the catch
                // converts to false.
                task.Wait();

                return task.Result;

            }
            catch { return false; }
        }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
