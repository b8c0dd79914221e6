/*
 * Schema step 10545 redefines [systems].[GetSystemField], which step 10542 created. It keeps the
 * parameters, the field numbering and the single-row result, but changes how some fields are
 * turned into text. ApplyUpdate sends the ALTER on the supplied connection, waits for it, and
 * returns the command's bool result, or false on any exception.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10545 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Alter stored procedure [systems].[GetSystemField]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10545;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached after the first read, as in the other steps.
                    _ReleaseDateTime = new DateTime(2015, 2, 2);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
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

                // ALTER fails if the procedure is missing, so this step depends on step 10542
                // having been applied. Compared with that body, field 1 now strips trailing spaces
                // from Project with RTRIM, so 'Plant A   ' comes back as 'Plant A'. Fields 8 and 9
                // are converted to Varchar(15) instead of nvarchar(max). An id outside 1 to 11
                // still yields NULL.
                string commandText = " ALTER PROCEDURE [systems].[GetSystemField] \r\n" + 
"   @IDInstallation int,\r\n" + 
"    @IDSystem int,\r\n" + 
"    @IDField int \r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT ON;\r\n" + 
"   SELECT \r\n" + 
"      CASE @IDField\r\n" + 
"         WHEN 1 THEN RTRIM(Project)\r\n" + 
"         WHEN 2 THEN Address1\r\n" + 
"         WHEN 3 THEN Address2\r\n" + 
"         WHEN 4 THEN City\r\n" + 
"         WHEN 5 THEN Country\r\n" + 
"         WHEN 6 THEN State\r\n" + 
"            WHEN 7 THEN ZipCode\r\n" + 
"            WHEN 8 THEN CONVERT(Varchar(15),BrandingCode)\r\n" + 
"            WHEN 9 THEN CONVERT(Varchar(15),MaxNumberOfCLIQGoCylinders)\r\n" + 
"            WHEN 10 THEN Notes\r\n" + 
"         WHEN 11 THEN SystemTimeZone\r\n" + 
"               ELSE NULL\r\n" + 
"   END , RecordVersion FROM dbo.Systems WHERE IDInstallation = @IDInstallation AND ID = @IDSystem\r\n" + 
"END ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks until the command finishes; failures surface as exceptions that the catch
                // turns into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
