/*
 * Adds a stored procedure that writes one chosen text field of a RemotePDs row and bumps its
 * RecordVersion, handing the new version back through an output parameter. It is the write
 * counterpart of GetRemotePDField and uses the same field numbering. ApplyUpdate sends the CREATE
 * script on the given connection, waits for it synchronously and reports success as a Boolean.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20042 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Derived once from the DNS namespace and the type name, then cached in _Guid.
        /// </summary>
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
                return "Create the stored procedure [remotePDs].[SetRemotePDField]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20042;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy; cached ID and date come along.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing runs on a connection that is not ready, and thrown errors are caught and
                // reported as false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Only the column chosen by @IDField takes @FieldValue (1 Name, 2 Notes, 3
                // Marking, 4 Label), and the others are assigned their own values. RecordVersion
                // still goes up by one on every matched row, even when @IDField is outside 1 to 4.
                // OUTPUT INTO needs a table target, hence @TempTable: a row at version 7 becomes 8
                // and @NewRecordVersion returns 8. If no row matches, the table stays empty and
                // @NewRecordVersion keeps the value the caller passed in.
                string _sCommand = @"CREATE PROCEDURE [remotePDs].[SetRemotePDField] 
   @IDInstallation int,
    @IDSystem int,
    @IDRemotePD int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE dbo.RemotePDs SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
            Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
         Marking = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Marking END),
            Label = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Label END),
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDRemotePD)

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
