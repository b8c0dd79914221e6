/*
 * Creates [electronicProducts].[SetElectronicProductKeyFirmwareDataSettingsField], a procedure
 * that writes one of three key setting columns of an ElectronicProducts row and returns the row's
 * new RecordVersion. The ID and release date properties are cached on first read. ApplyUpdate runs
 * the CREATE statement synchronously and returns false when the connection is not ready or
 * anything throws.
 */
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10733 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed only while the field still holds Guid.Empty; later reads reuse the
                    // stored value.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// General description of the plug-in.
        /// </summary>
        public override string Description
        {
            get
            {
                return "CREATE Stored Procedure [electronicProducts].[SetElectronicProductKeyFirmwareDataSettingsField]";
            }
        }

        /// <summary>
        /// The schema version this plugin cares about.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10733; }
        }

        /// <summary>
        /// Date when this plugin was released.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The readiness check runs inside the try, so an exception thrown by it also ends
                // in false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Code 1 writes Features_KeyHardTry, 2 writes Features_GoodIndicationDelay and 3
                // writes Features_BadIndicationDelay. Columns that are not chosen keep their
                // values, because each CASE falls back to the column itself. The OUTPUT clause
                // fills @TempTable with the incremented version, and SELECT TOP 1 copies it into
                // @NewRecordVersion. When the ID matches no row, that parameter is not assigned.
                string CreateStoredProcedureStatement = "CREATE PROCEDURE [electronicProducts].[SetElectronicProductKeyFirmwareDataSettingsField] \r\n" +
"    @IDElectronicProduct int,\r\n"+
"    @IDField int,\r\n" +
"    @FieldValue nvarchar(MAX),\r\n" +
"   @NewRecordVersion int OUTPUT\r\n"+
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n"+
"\r\n" +
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" +
"\r\n"+
"   UPDATE ElectronicProducts SET \r\n" +
"         Features_KeyHardTry = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Features_KeyHardTry END),\r\n" +
"         Features_GoodIndicationDelay = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Features_GoodIndicationDelay END),\r\n" +
"         Features_BadIndicationDelay = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Features_BadIndicationDelay END),\r\n" +
"            RecordVersion = RecordVersion + 1 \r\n" +
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"      WHERE ID = @IDElectronicProduct\r\n" +
"\r\n" +
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
"   \r\nEND;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, CreateStoredProcedureStatement);
                task.Wait();
                // Result is read only after Wait, so it does not block again and holds the value
                // ExecuteNonQuery reported.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Explicit interface member that stores the flag in the base class.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

    }
}
