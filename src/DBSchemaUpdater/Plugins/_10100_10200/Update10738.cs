/*
 * Registers schema update 10738, which redefines [cylinders].[SetCylinderSidesType] with ALTER
 * PROCEDURE. As in the other updates here, ApplyUpdate checks the connection and runs the batch
 * synchronously through DatabaseUtils.ExecuteNonQuery. It reports any exception as false. ID and
 * ReleaseDateTime are cached on first read.
 */
using DBSchemaUpdater.Utils.Misc;
using System;

using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10738 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default (Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets a unique identifier for the plugin.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default (Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter Stored Procedure [cylinders].[SetCylinderSidesType]  to wipe length side B "; }
        }

        public override int SchemaVersion
        {
            get { return 10738; }
        }
        /// <summary>
        /// Gets a with the plugin release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 3, 17);
                return _ReleaseDateTime;
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shallow copy; the cached fields are copied as they stand.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER needs the procedure to exist already. The new body sets LengthB to NULL on
                // every call, whatever side types are passed. It matches a cylinder only when
                // installation, system and cylinder IDs all agree. RecordVersion goes up by one
                // and comes back in @NewRecordVersion, so 3 becomes 4. With no matching row, the
                // output keeps its incoming value. No SET NOCOUNT line is given, so the session
                // setting decides whether row counts are sent.
                string commandText = "  ALTER PROCEDURE [cylinders].[SetCylinderSidesType] " + @"
   @IDInstallation int,
    @IDSystem int,
    @IDCylinder int,
   @SideTypeA int,
   @SideTypeB int,
   @NewRecordVersion int OUTPUT 
AS
BEGIN
   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE dbo.Cylinders SET 
         SideTypeA = @SideTypeA, SideTypeB = @SideTypeB,   LengthB = NULL,
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder)

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END ;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
