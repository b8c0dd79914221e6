/*
 * Registers a schema update, version 10736, that creates the stored procedure
 * [electronicProducts].[SetElectronicProductMotorDriverInformation]. ApplyUpdate checks the
 * connection, sends one CREATE PROCEDURE batch through DatabaseUtils.ExecuteNonQuery and blocks
 * until it finishes. It turns any exception into a false result. ID and ReleaseDateTime are
 * computed on first read and cached in the private fields.
 */
using DBSchemaUpdater.Utils.Misc;
using System;

using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10736 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The name used is GetType().ToString(), the runtime type's full name, so the
                    // ID follows the class and not the description text.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create Sotred Procedure [electronicProducts].[SetElectronicProductMotorDriverInformation]"; }
        }

        public override int SchemaVersion
        {
            get { return 10736; }
        }
        /// <summary>
        /// Gets a with the plugin release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 3, 16);
                return _ReleaseDateTime;
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone also carries any ID or release date
        /// already cached.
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

                // The procedure writes the three motor columns and raises RecordVersion by one,
                // returning the new value in @NewRecordVersion; a row at version 7 becomes 8 and 8
                // is returned. If no row has that ID, @TempTable stays empty, the SELECT assigns
                // nothing and the output keeps its incoming value. As a CREATE, it needs the
                // procedure not to exist yet.
                string commandText = "CREATE PROCEDURE [electronicProducts].[SetElectronicProductMotorDriverInformation] " + @"
    @IDElectronicProduct int,
    @MotorDirection TinyInt ,
    @MotorHardTry smallInt,
   @MotorDriverOptions Char(32),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE ElectronicProducts SET 
         Features_MotorDirection = @MotorDirection,
         Features_MotorHardTry = @MotorHardTry,
         Features_MotorDriverOptions = @MotorDriverOptions,
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDElectronicProduct

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Wait blocks the caller; a faulted task throws here and the catch below reports
                // it as false.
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
