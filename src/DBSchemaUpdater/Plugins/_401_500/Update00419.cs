/*
 * Schema update 419 redefines IncPUKTries to match a key by ID and company code and return the
 * updated PUK try count.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00419 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is name-derived and cached in _Guid after the first read.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter IncPUKTries stored procedure to add AACompanyCode"; }
        }

        public override int SchemaVersion
        {
            get { return 419; }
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
		// A connection that is not ready stops the update with false.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                // The SELECT reads the count after the increment: PUKTries 4 becomes 5 and 5 is
                // returned. With no matching ID and company pair, no row changes and the result is
                // empty. Callers must pass @AACompanyCode, which has no default.
                var strSQLCommand = @"ALTER PROCEDURE [aaKeys].[IncPUKTries]
@ID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE AAKeys SET PUKTries = PUKTries + 1 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
    SELECT PUKTries FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Exceptions, including an ALTER on a procedure that does not exist, are reported
                // only as false.
                return false;
            }
        }
    }
}
