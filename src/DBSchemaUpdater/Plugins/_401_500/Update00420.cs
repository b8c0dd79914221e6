/*
 * Schema update 420 redefines ResetTries so that it zeroes both PIN and PUK tries for a key
 * matched by ID and company code, then returns that key's full row.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00420 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed once from the full type name and cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter ResetTries stored procedure to add AACompanyCode"; }
        }

        public override int SchemaVersion
        {
            get { return 420; }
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
		// If the connection is not ready, false is returned and the procedure is left as it was.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                // Both counters are set to 0 in one UPDATE. SELECT * returns every column of the
                // matching row, so a column added to AAKeys changes what callers receive. An ID
                // and company pair that does not match gives no update and an empty result.
                var strSQLCommand = @"ALTER PROCEDURE [aaKeys].[ResetTries]
@ID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE AAKeys SET PINTries = 0, PUKTries = 0 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
    SELECT * FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Every exception is turned into false.
                return false;
            }
        }
    }
}
