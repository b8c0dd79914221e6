/*
 * Step 515 creates [customization].[GetGeneralFunctionalityOptions], a procedure that returns the
 * Functionality column of dbo.Configuration for one company code. ApplyUpdate runs the CREATE
 * PROCEDURE batch synchronously on the given connection and reports success or failure as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00515 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Add the [customization].[GetGeneralFunctionalityOptions] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 515; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                // A default DateTime marks the value as unset. It is filled once with a fixed date
                // and reused on later reads.
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 25);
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
                // When the connection is not ready, the method returns false without sending any
                // SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // @AACompanyCode has no default, so every call must pass it, and it only takes
                // values 0 to 255. A code with no Configuration row yields an empty result.
                string sqlExecuteCommand =
@"CREATE PROCEDURE [customization].[GetGeneralFunctionalityOptions] 
   @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT Functionality FROM dbo.Configuration WHERE AACompanyCode = @AACompanyCode
END;";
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
