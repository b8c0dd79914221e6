/*
 * Schema step 10542 creates [systems].[GetSystemField]. The procedure reads one column of a
 * Systems row, chosen by a numeric field id, so callers can fetch a single field together with its
 * RecordVersion without selecting the whole row. ApplyUpdate checks the connection, runs the
 * CREATE, waits for it and returns its bool result. Any exception becomes false.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10542 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create stored procedure [systems].[GetSystemField]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10542;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached on the first read; default(DateTime) in the field means not yet set.
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone gives a shallow copy that keeps any ID and release date already
            // cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the schema is left untouched and the step
                // returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Returns one row with the requested field and the RecordVersion. An unknown field
                // id gives NULL, and no row is returned for an unknown system. The numeric columns
                // are converted to text, so every CASE branch yields a text value.
                string commandText = "CREATE PROCEDURE [systems].[GetSystemField] \r\n" + 
"   @IDInstallation int,\r\n" + 
"    @IDSystem int,\r\n" + 
"    @IDField int \r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT ON;\r\n" + 
"   SELECT \r\n" + 
"      CASE @IDField\r\n" + 
"         WHEN 1 THEN Project\r\n" + 
"         WHEN 2 THEN Address1\r\n" + 
"         WHEN 3 THEN Address2\r\n" + 
"         WHEN 4 THEN City\r\n" + 
"         WHEN 5 THEN Country\r\n" + 
"         WHEN 6 THEN State\r\n" + 
"            WHEN 7 THEN ZipCode\r\n" + 
"            WHEN 8 THEN CONVERT(nvarchar(max), BrandingCode)\r\n" + 
"            WHEN 9 THEN CONVERT(nvarchar(max), MaxNumberOfCLIQGoCylinders)\r\n" + 
"            WHEN 10 THEN Notes\r\n" + 
"         WHEN 11 THEN SystemTimeZone\r\n" + 
"               ELSE NULL\r\n" + 
"   END , RecordVersion FROM dbo.Systems WHERE IDInstallation = @IDInstallation AND ID = @IDSystem\r\n" + 
"END;";

                // The field ids 1 to 11 match the numbering that [systems].[SetSystemField] in
                // step 10543 uses for writes; for example, 7 is ZipCode and 11 is SystemTimeZone
                // in both. Step 10545 later alters this procedure, which requires it to exist.
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                task.Wait();

                // Passes through the bool result of the command task; an exception from the wait
                // is caught below.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
