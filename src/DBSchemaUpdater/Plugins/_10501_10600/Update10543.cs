/*
 * Schema step 10543 creates [systems].[SetSystemField], the write counterpart of GetSystemField.
 * It updates one column of a Systems row chosen by a numeric field id, increments RecordVersion,
 * and returns the new version through an output parameter. The cached ID and release date and the
 * ApplyUpdate flow match the neighbouring steps; only the SQL text differs.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10543 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [systems].[SetSystemField]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10543;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy of this plugin, including its cached fields.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every listed column is assigned, but each CASE keeps the current value unless
                // its id matches, so only one column changes. An id outside 1 to 11 changes no
                // data column but still increments RecordVersion. OUTPUT captures the incremented
                // version in a table variable. For example, a row at version 4 updated with
                // @IDField = 4 gets City = @FieldValue, and @NewRecordVersion becomes 5. If no row
                // matches, the table variable stays empty and @NewRecordVersion keeps its value
                // from entry.
                string commandText = "CREATE PROCEDURE [systems].[SetSystemField] \r\n" + 
"   @IDInstallation int,\r\n" + 
"    @IDSystem int,\r\n" + 
"    @IDField int,\r\n" + 
"    @FieldValue nvarchar(MAX),\r\n" + 
"   @NewRecordVersion int OUTPUT\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT OFF;\r\n" + 
"\r\n" + 
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" + 
"\r\n" + 
"   UPDATE Systems SET \r\n" + 
"         Project = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Project END),\r\n" + 
"         Address1 = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Address1 END),\r\n" + 
"         Address2 = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Address2 END),\r\n" + 
"         City = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE City END),\r\n" + 
"         Country = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Country END),\r\n" + 
"            State = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE State END),\r\n" + 
"            ZipCode = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE ZipCode END),\r\n" + 
"            BrandingCode = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE BrandingCode END),\r\n" + 
"            MaxNumberOfCLIQGoCylinders = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE MaxNumberOfCLIQGoCylinders END),\r\n" + 
"         Notes = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Notes END),\r\n" + 
"         SystemTimeZone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE SystemTimeZone END),\r\n" + 
"            RecordVersion = RecordVersion + 1 \r\n" + 
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" + 
"      WHERE IDInstallation = @IDInstallation AND ID = @IDSystem\r\n" + 
"\r\n" + 
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" + 
"   \r\n" + 
"END;";

                // CREATE fails if the procedure already exists, and the step then does not
                // succeed.
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any error, including one raised while waiting on the task, is reported as false.
                return false;
            }
        }
    }
}
