/*
 * Schema step 25029 creates configuration.SetDefaultLicenseSettings. The procedure writes both
 * default-licence settings into Configuration, increments RecordVersion and hands the new version
 * back through an OUTPUT parameter. ApplyUpdate runs the CREATE batch once the connection passes
 * its readiness check, and returns false on any failure.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID comes from the type name, so two different plugin classes never share
                    // it unless GuidUtils.Create maps different names to one value.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "CREATE STORE PROCEDURE [configuration].[SetDefaultLicenseSettings]"; }
        }

        public override int SchemaVersion
        {
            get { return 25029; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 2);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The UPDATE has no WHERE clause, so it changes every Configuration row and bumps
                // RecordVersion in the same statement. OUTPUT INSERTED.RecordVersion captures the
                // updated value into a table variable, because OUTPUT cannot assign to a scalar
                // directly. TOP 1 then copies one value to @NewRecordVersion. For example, a
                // single row at RecordVersion 7 becomes 8, and the caller receives 8. With no
                // rows, @NewRecordVersion is left unset. SET NOCOUNT OFF lets the caller see the
                // affected-row count. Both columns must exist when this runs.
                string Command = @"CREATE PROCEDURE [configuration].[SetDefaultLicenseSettings]    
	@DefaultLicenseSettings_Mode tinyint,
    @DefaultLicenseSettings_Years tinyint,
	@NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
		DefaultLicenseSettings_Mode = @DefaultLicenseSettings_Mode,
        DefaultLicenseSettings_Years = @DefaultLicenseSettings_Years,
		RecordVersion = RecordVersion + 1
	OUTPUT INSERTED.RecordVersion INTO @TempTable

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // The wait turns the asynchronous call into the bool result the base class
                // expects.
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
