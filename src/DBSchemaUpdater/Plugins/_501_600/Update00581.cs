/*
 * Replaces the body of adminTool.SetPreSelectedElectronicProducts so that one UPDATE writes ten
 * product ID columns of Configuration, including the three that step 580 adds. ApplyUpdate checks
 * the connection, sends the ALTER PROCEDURE text through ExecuteNonQuery, waits for it and returns
 * its result. The catch turns any exception into false. The ALTER succeeds only when the procedure
 * already exists.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 581. It depends on step 580, because the procedure writes the columns that step
    /// adds.
    /// </summary>
    public class Update00581 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                // The ID is computed once from the full type name and cached. An empty Guid marks
                // it as not yet computed.
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Edit the stored procedure [adminTool].[SetPreSelectedElectronicProducts] to add CKeyElectronicProductID, DynamicKeyElectronicProductID And CylinderElectronicProductID"; } }

        public override int SchemaVersion { get { return 581; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 20);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the procedure is left as it was and the step
                // fails without sending anything.
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every product parameter defaults to 0. A caller that omits one therefore resets
                // that column to 0 rather than leaving it unchanged. Only rows matching
                // @AACompanyCode are updated, and zero matching rows is not an error.
                var updateStatement = 
@"ALTER PROCEDURE [adminTool].[SetPreSelectedElectronicProducts]
@ASIC2_AAKeyElectronicProductID int = 0,
@ASIC2_CKeyElectronicProductID int = 0,
@ASIC2_KeyElectronicProductID int = 0,
@ASIC2_CylinderElectronicProductID int = 0,
@CLIQGo_AAKeyElectronicProductID int = 0,
@CLIQGo_KeyElectronicProductID int = 0,
@CLIQGo_CylinderElectronicProductID int = 0,
@CKeyElectronicProductID int = 0,
@DynamicKeyElectronicProductID int = 0,
@CylinderElectronicProductID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration 
    SET ASIC2_AAKeyElectronicProductID = @ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID = @ASIC2_CKeyElectronicProductID, 
    ASIC2_KeyElectronicProductID = @ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID = @ASIC2_CylinderElectronicProductID, 
    CLIQGo_AAKeyElectronicProductID = @CLIQGo_AAKeyElectronicProductID, CLIQGo_KeyElectronicProductID = @CLIQGo_KeyElectronicProductID, 
    CLIQGo_CylinderElectronicProductID = @CLIQGo_CylinderElectronicProductID, CKeyElectronicProductID = @CKeyElectronicProductID, 
    DynamicKeyElectronicProductID = @DynamicKeyElectronicProductID, CylinderElectronicProductID = @CylinderElectronicProductID  WHERE AACompanyCode = @AACompanyCode;
END;";
                
                // The procedure text is sent as one batch on its own. SQL Server requires ALTER
                // PROCEDURE to be the first statement in its batch, so nothing can be put in front
                // of it in this string.
                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                // Example for the new procedure: a call passing only @AACompanyCode = 1 and
                // @CKeyElectronicProductID = 5 sets CKeyElectronicProductID to 5 and the other
                // nine product columns to 0 on every Configuration row with company code 1.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // An exception from the connection check, ExecuteNonQuery or Wait ends up here.
                // The caller sees false instead of an exception.
                return false;
            }
        }
        #endregion
    }
}
