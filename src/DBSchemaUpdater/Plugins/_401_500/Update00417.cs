/*
 * Schema update 417 redefines the existing AssignInstallationToAAKey procedure so that the key row
 * must also match a company code. ALTER PROCEDURE needs the procedure to exist already.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00417 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed from the full type name on first read and then cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter AssignInstallationToAAKey stored procedure to add AACompanyCode"; }
        }

        public override int SchemaVersion
        {
            get { return 417; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))

                    _ReleaseDateTime = new DateTime(2014, 11, 4);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// Without a ready connection nothing is altered and false is returned.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                // Here the table name AAKeys is written directly instead of coming from
                // GetDBTableName. @AACompanyCode has no default, so every caller must now pass it,
                // while @ID and @IDInstallation still default to 0. A key whose ID and company do
                // not match together updates no row and raises no error.
                var strSQLCommand = @"ALTER PROCEDURE [aaKeys].[AssignInstallationToAAKey]
@ID int = 0,
@IDInstallation int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE AAKeys SET IDInstallation = @IDInstallation WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing procedure, results in false.
                return false;
            }
        }
    }
}
