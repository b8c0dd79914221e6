/*
 * Creates the [electronicProducts].[SetElectronicProductListSizeField] procedure. The procedure
 * writes one of the six CLIQListSizes columns of an ElectronicProducts row, chosen by a field
 * code, and returns the row's incremented RecordVersion. ApplyUpdate checks that the connection
 * can run a command, sends the CREATE PROCEDURE text through DatabaseUtils.ExecuteNonQuery, waits
 * for it and reports success or failure as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10732 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The GUID is derived from the full type name, here
                    // DBSchemaUpdater.Plugins._10100_10200.Update10732, and kept for later reads.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// General description of the plug-in.
        /// </summary>
        public override string Description
        {
            get
            {
                return "CREATE Stored Procedure [electronicProducts].[SetElectronicProductListSizeField]";
            }
        }

        /// <summary>
        /// The schema version this plugin cares about.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10732; }
        }
        
        /// <summary>
        /// Date when this plugin was released.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // CREATE PROCEDURE fails if a procedure of that name already exists, so this step
                // succeeds only once against a given database. Codes 1 to 6 select CLIQListSizes1
                // to CLIQListSizes6. For example, @IDField = 4 writes @FieldValue into
                // CLIQListSizes4 and reassigns the other five columns to themselves. Any other
                // code changes no list size but still raises RecordVersion by one.
                string CreateStoredProcedureStatement = "CREATE PROCEDURE [electronicProducts].[SetElectronicProductListSizeField] \r\n" +
"    @IDElectronicProduct int,\r\n" +
"    @IDField int,\r\n" +
"    @FieldValue nvarchar(MAX),\r\n" +
"   @NewRecordVersion int OUTPUT\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" +
"\r\n" +
"   UPDATE ElectronicProducts SET \r\n" +
"         CLIQListSizes1 = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE CLIQListSizes1 END),\r\n" +
"         CLIQListSizes2 = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE CLIQListSizes2 END),\r\n" +
"         CLIQListSizes3 = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE CLIQListSizes3 END),\r\n" +
"         CLIQListSizes4 = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE CLIQListSizes4 END),\r\n" +
"         CLIQListSizes5 = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE CLIQListSizes5 END),\r\n" +
"         CLIQListSizes6 = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE CLIQListSizes6 END),\r\n" +
"            RecordVersion = RecordVersion + 1 \r\n" +
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"      WHERE ID = @IDElectronicProduct\r\n" +
"\r\n" +
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
"   \r\nEND;";
                // Blocking on the task keeps ApplyUpdate synchronous. An error from the server
                // surfaces from Wait and is caught below.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, CreateStoredProcedureStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to the base class, so the applied flag is stored in one place whether it is set
        /// through the interface or the base type.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// Same forwarding for the time the update was applied, which keeps it beside the flag in
        /// the base class.
        /// </summary>
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

    }
}
