/*
 * Registers schema update 10740, which creates
 * [electronicProducts].ChangeElectronicProductMotorDriver. It follows the same pattern as the
 * other plugins here: a connection check, one blocking ExecuteNonQuery call and exceptions turned
 * into false. ID and release date are cached on first read.
 */
using DBSchemaUpdater.Utils.Misc;
using System;

using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10740 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create the stored procedure [electronicProducts].[ChangeElectronicProductMotorDriver]"; }
        }

        public override int SchemaVersion
        {
            get { return 10740; }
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

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the update as false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure writes Features_MotorDriver and Features_MotorDriverOptions and
                // leaves motor direction and hard-try untouched, unlike the procedure created by
                // update 10736. RecordVersion goes up by one and the new value comes back in
                // @NewRecordVersion, so 12 becomes 13. If no product has the given ID, nothing is
                // written to @TempTable and the output parameter is not assigned. As a CREATE, it
                // fails if the procedure already exists.
                string commandText = "CREATE PROCEDURE [electronicProducts].ChangeElectronicProductMotorDriver " + @"
    @IDElectronicProduct int,
    @MotorDriver int,    
   @MotorDriverOptions Char(32),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE ElectronicProducts SET          
         Features_MotorDriver = @MotorDriver,
         Features_MotorDriverOptions = @MotorDriverOptions,
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDElectronicProduct

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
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
