/*
 * Schema step 512 creates the [systemIDCards].[GetSystemByIDCard] stored procedure, which returns
 * SystemNo from dbo.SystemIDCards for a given card value. ID, SchemaVersion and ReleaseDateTime
 * describe the step. ApplyUpdate checks the connection, runs one CREATE PROCEDURE batch, waits for
 * it and reports success as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00512 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // A zero Guid means the value has not been computed yet. It is then built once
                // from GuidUtils.DnsNamespace and the full type name, and cached.
                if (_Guid == default(System.Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create [systemIDCards].[GetSystemByIDCard] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 512; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // If @IDCard is left at its NULL default, IDCard = NULL is never true under
                // ANSI_NULLS ON, so the call returns no rows.
                string sqlExecuteCommand =
@"CREATE PROCEDURE [systemIDCards].[GetSystemByIDCard]
    @IDCard char(100) = null
AS
BEGIN
 SET NOCOUNT ON;
 SELECT SystemNo FROM dbo.SystemIDCards WHERE (IDCard = @IDCard); 
END;";
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
                resultTask.Wait();
                return resultTask.Result;
            }
            catch
            {
                // Any exception thrown while checking or executing, including one raised by Wait,
                // becomes false, so callers get no error detail.
                return false;
            }
        }

        #endregion Methods
    }
}
