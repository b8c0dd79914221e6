/*
 * Step 516 creates [customization].[SetGeneralFunctionalityOptions], the write counterpart of the
 * procedure from step 515. It stores a Functionality value on the dbo.Configuration rows of one
 * company code. ApplyUpdate checks the connection, runs the CREATE PROCEDURE batch, waits for it
 * and returns the result as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00516 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(System.Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the [customization].[SetGeneralFunctionalityOptions] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 516; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 26);
                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Both parameters have defaults, so calling the procedure with no arguments sets
                // Functionality to NULL on the rows whose AACompanyCode is 0. A company code with
                // no row updates nothing and raises no error.
                string sqlExecuteCommand =
@"CREATE PROCEDURE [customization].[SetGeneralFunctionalityOptions] 
   @AACompanyCode Tinyint = 0,
   @Functionality varbinary(2000) = NULL
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Configuration SET Functionality = @Functionality WHERE AACompanyCode = @AACompanyCode
END;";
                // ExecuteNonQuery returns a Task<bool>, and its Result carries the success flag
                // that this method passes back to its caller.
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
                resultTask.Wait();
                return resultTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods
    }
}
