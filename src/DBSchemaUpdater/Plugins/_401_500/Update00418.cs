/*
 * Schema update 418 redefines IncPINTries so that the key is found by both ID and company code.
 * The procedure returns the new try count.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00418 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The first read derives the ID from the type name, and later reads return the
                // cached value.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter  IncPINTries stored procedure to add AACompanyCode"; }
        }

        public override int SchemaVersion
        {
            get { return 418; }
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
		// If the connection is not ready, false is returned before the ALTER.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                // Unlike the counter procedures, this returns the value after the increment, so
                // PINTries 2 becomes 3 and 3 is returned. If no row matches the ID and company
                // pair, the SELECT returns an empty set. @AACompanyCode is required because it has
                // no default.
                var strSQLCommand = @"ALTER PROCEDURE [aaKeys].[IncPINTries]
@ID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE AAKeys SET PINTries = PINTries + 1 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
    SELECT PINTries FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Failures of any kind come back only as false.
                return false;
            }
        }
    }
}
