/*
 * Schema update 10979 creates [aaKeys].[SetAAKeyElectronicProductAssigned]. This procedure stores
 * the assigned electronic product ID on one AAKeys row and returns that row's RecordVersion after
 * the update. ApplyUpdate follows the shared flow: readiness check, blocking ExecuteNonQuery, then
 * false on any exception.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10979 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "Create the stored procedure [aaKeys].[SetAAKeyElectronicProductAssigned]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10979;}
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
        /// Shallow copy; the clone starts with the same cached ID, release date and base-class
        /// applied state.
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
                                
                // Only IDElectronicProductAssigned changes; unlike SetAAKeyProgrammingInformation,
                // Lockings is left as it is. @IDElectronicProductAssigned has no default and must
                // be supplied, while @IDKey falls back to 0. The temp-table OUTPUT pattern returns
                // the updated RecordVersion. If no row has the given ID, @TempTable is empty and
                // @NewRecordVersion is not assigned by the SELECT.
                string Query = ""+
                                "CREATE PROCEDURE [aaKeys].[SetAAKeyElectronicProductAssigned]   \r\n" +
                                "   @IDKey int = 0,   \r\n" +
                                "    @IDElectronicProductAssigned Int,\r\n" +
                                "    @NewRecordVersion int OUTPUT\r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT OFF;\r\n" +
                                "\r\n" +
                                "    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
                                "\r\n" +
                                "   UPDATE AAKeys \r\n" +
                                "        SET IDElectronicProductAssigned = @IDElectronicProductAssigned                \r\n" +
                                "        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                                "       WHERE (ID = @IDKey) \r\n" +
                                "\r\n" +
                                "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
                                "\r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // The task is awaited synchronously so that task.Result is read only after the
                // command finishes.
                task.Wait();

                return task.Result;

            }
            catch { return false; }
        }

        /// <summary>
        /// These forward to the base-class properties, so the interface and the base type share one
        /// applied flag and one applied timestamp.
        /// </summary>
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
