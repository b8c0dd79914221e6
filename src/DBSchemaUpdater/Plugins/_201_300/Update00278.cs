/*
 * Redefines an existing stored procedure so that it returns only the WorkStationUpdateHistorics
 * rows for one AACompanyCode. The metadata properties identify this step, and ApplyUpdate checks
 * the connection and runs the ALTER PROCEDURE synchronously.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00278 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is built from the type's full name and cached. Guid.Empty marks it as not
                // yet set.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Modify Stored Procedure [adminTool].[GetWorkStationUpdateHistorics] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 278;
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
        /// This is a shallow copy that carries the cached values.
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

                // The new body uses the AACompanyCode column that Update00277 adds, so it relies
                // on that step having been applied first. If no code is passed, only rows with
                // code 0 are returned, not every row. For example, the rows filled with 0 by
                // Update00277 are all included.
                string strCommand = String.Format(@"ALTER PROCEDURE [adminTool].[GetWorkStationUpdateHistorics]
@AACompanyCode tinyint = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM WorkStationUpdateHistorics WHERE (AACompanyCode = @AACompanyCode)
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the task finishes, and its Boolean result is returned.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // A missing procedure or any other failure yields false.
                return false;
            }
        }
    }
}
