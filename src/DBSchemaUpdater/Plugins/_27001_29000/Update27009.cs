/*
 * Alters the cKeys.SetCKeyField stored procedure so that it can also write CatalogNr on a CKeys
 * row. This class is the plugin for schema version 27009. It exposes a lazily computed ID, a fixed
 * release date and the Applied flags kept in the base class. ApplyUpdate sends one ALTER PROCEDURE
 * batch over the given connection and reports the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The ID is built from the DNS namespace and the full type name, then cached
                    // in _Guid so later reads skip the call.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "ALTER PROCEDURE [cKeys].[SetCKeyField] ";

        public override int SchemaVersion => 27009;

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
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure writes @FieldValue only to the column chosen by @IDField (1 Name,
                // 2 AlternativeMarking, 3 Notes, 4 ForCLIQConnect, 5 CatalogNr) and assigns every
                // other column its own value. RecordVersion rises by one for a matched row even
                // when @IDField is outside 1 to 5. The new version is captured through OUTPUT into
                // @TempTable; if no row matches, @NewRecordVersion keeps the value passed in.
                string sql = "ALTER PROCEDURE [cKeys].[SetCKeyField] \r\n\t@IDInstallation int,\r\n    @IDSystem int,\r\n    @IDCKey int,\r\n    @IDField int,\r\n    @FieldValue nvarchar(MAX),\r\n\t@NewRecordVersion int OUTPUT\r\nAS\r\nBEGIN\r\n\tSET NOCOUNT OFF;\r\n\r\n\tDECLARE @TempTable TABLE (RecordVersion int)\t\r\n\r\n\tUPDATE dbo.CKeys SET \r\n\t\t\tName = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),\r\n\t\t\tAlternativeMarking = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE AlternativeMarking END),\r\n            Notes = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Notes END),\r\n            ForCLIQConnect = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE ForCLIQConnect END),\r\n            CatalogNr = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE CatalogNr END), \r\n            RecordVersion = RecordVersion + 1 \r\n\t\tOUTPUT INSERTED.RecordVersion INTO @TempTable\r\n\t\tWHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey)\r\n\r\n\tSELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\t\r\nEND;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks until the command finishes, and a failure surfaces here as an
                // exception that the catch turns into false.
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
