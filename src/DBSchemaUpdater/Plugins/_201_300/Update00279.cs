/*
 * Redefines an existing stored procedure so that each new WorkStationUpdateHistorics record also
 * stores an AACompanyCode. The properties identify this step, and ApplyUpdate checks the
 * connection, runs one ALTER PROCEDURE batch and waits for the Boolean outcome.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00279 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is computed once from the type's full name, with Guid.Empty marking
                    // "not computed".
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Modify Stored Procedure [workStationUpdateHistorics].[SetWorkStationUpdateHistory] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 279;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 09, 22);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone copies the cached ID and date along with the rest of the object.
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

                // The INSERT has no column list, so its eight values must match the table's column
                // order exactly. @AACompanyCode is last because ALTER TABLE ADD in Update00277
                // appended that column at the end. CURRENT_TIMESTAMP fills the seventh column at
                // execution time. The char parameters default to NULL and the others to 0.
                string strCommand = String.Format(@"ALTER PROCEDURE [workStationUpdateHistorics].[SetWorkStationUpdateHistory]
   @IDInstallation int = 0,
   @WorkStationID char(36) = null,
   @WorkStationName char(50) = null,
   @PreviousVersion char(20) = null,
   @NewVersion char(20) = null,
   @Operation tinyint = 0,
    @AACompanyCode tinyint = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.WorkStationUpdateHistorics 
   VALUES (@IDInstallation, @WorkStationID, @WorkStationName, @PreviousVersion, @NewVersion, @Operation, CURRENT_TIMESTAMP, @AACompanyCode)                              
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the command finishes, and any exception ends in the catch.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Every failure, including a missing procedure, is returned as false.
                return false;
            }
        }
    }
}
