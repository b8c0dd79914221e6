/*
 * Schema update 10977 creates [aaKeys].[SetAAKeyMarking]. This procedure sets Marking on one
 * AAKeys row and hands back that row's RecordVersion as it stands after the update. ApplyUpdate
 * checks that the connection can run a command, executes the batch and waits on the task. Any
 * failure, including the procedure already existing, gives false.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10977 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "Create the stored procedure [aaKeys].[SetAAKeyMarking]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10977;}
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
        /// The clone is shallow, so its _Guid and _ReleaseDateTime start with whatever this
        /// instance had cached.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // OUTPUT INSERTED.RecordVersion writes the updated row's RecordVersion into
                // @TempTable, and SELECT TOP 1 copies it into the output parameter. If no AAKeys
                // row has ID = @IDKey, @TempTable stays empty and the SELECT assigns nothing, so
                // @NewRecordVersion keeps the value the caller passed in. @Marking has no default
                // and is declared varchar(25).
                string Query = ""+
                                "CREATE PROCEDURE [aaKeys].[SetAAKeyMarking]   \r\n" +
                                "   @IDKey int = 0,\r\n" +
                                "   @Marking varchar(25),\r\n" +
                                "    @NewRecordVersion int OUTPUT\r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT OFF;\r\n" +
                                "\r\n" +
                                "    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
                                "\r\n" +
                                "   UPDATE AAKeys SET Marking = @Marking\r\n" +
                                "        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                                "       WHERE (ID = @IDKey) \r\n" +
                                "\r\n" +
                                "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
                                "\r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Wait makes this a blocking call. The bool result of the task is only read after
                // the command has finished.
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
