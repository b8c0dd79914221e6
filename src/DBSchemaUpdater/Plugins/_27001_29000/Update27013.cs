/*
 * Alters cylinders.SetCylinderField so that field number 9 writes CatalogNr on a Cylinders row.
 * This class is the plugin for schema version 27013. The field numbers are the same ones
 * GetCylinderField uses for reading. ApplyUpdate runs the ALTER PROCEDURE batch synchronously and
 * returns false on a connection that is not ready or on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27013 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Properties        
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "ALTER PROCEDURE [cylinders].[SetCylinderField]";

        public override int SchemaVersion => 27013;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 5);
                }

                return _ReleaseDateTime;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so the clone keeps the same cached ID and release date
            // values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops early with false, so no SQL is sent on a connection that cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure writes @FieldValue to the one column whose number matches @IDField
                // and assigns every other column its own value. For example, @IDField = 9 sets
                // CatalogNr. RecordVersion rises by one for each matched row whatever @IDField is.
                // OUTPUT INSERTED.RecordVersion puts the new value in @TempTable, and
                // @NewRecordVersion is read from there. When no row matches, @NewRecordVersion
                // keeps the value passed in.
                string sql = "ALTER PROCEDURE [cylinders].[SetCylinderField] \r\n\t@IDInstallation int,\r\n    @IDSystem int,\r\n    @IDCylinder int,\r\n    @IDField int,\r\n    @FieldValue nvarchar(MAX),\r\n\t@NewRecordVersion int OUTPUT\r\nAS\r\nBEGIN\r\n\tSET NOCOUNT OFF;\r\n\r\n\tDECLARE @TempTable TABLE (RecordVersion int)\t\r\n\r\n\tUPDATE dbo.Cylinders SET \r\n\t\t\tName = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),\r\n\t\t\tColor = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Color END),\r\n\t\t\tLockType = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE LockType END),\r\n\t\t\tLocation = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Location END),\r\n\t\t\tModel = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Model END),\r\n\t\t\tLengthA = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE LengthA END),\r\n\t\t\tLengthB = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE LengthB END),\r\n            Notes = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Notes END),\r\n            CatalogNr = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE CatalogNr END),\r\n            RecordVersion = RecordVersion + 1 \r\n\t\tOUTPUT INSERTED.RecordVersion INTO @TempTable\r\n\t\tWHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder)\r\n\r\n\tSELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\t\r\nEND;\r\n";

                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Waiting makes the update finish before ApplyUpdate returns, and lets a failure
                // in the command reach the catch.
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
