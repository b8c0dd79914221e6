/*
 * Redefines adminTool.UpdateDCSSettings so that one call writes the base URL and certificate
 * password for both the CLIQGo and the web manager DCS entries of Configuration. The rows are
 * chosen by company code. ApplyUpdate checks the connection, runs the ALTER PROCEDURE text, blocks
 * on the task and returns its result, and exceptions become false. The parameter types match the
 * columns that step 591 adds.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 592. It relies on the renames in 590 and the columns from 591 being present.
    /// </summary>
    class Update00592 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter store procedure adminTool.UpdateDCSSettings"; } }

        public override int SchemaVersion { get { return 592; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 30);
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
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Omitted URLs default to an empty string, and omitted passwords default to null.
                // Every call therefore overwrites all four columns for the given company code.
                var updateStatement =
@"ALTER PROCEDURE [adminTool].[UpdateDCSSettings]
    @CLIQGoDCSBaseURL char(200) = '',
    @CLIQGoDCSCertificatePassword varbinary(32) = null,
    @CLIQWebManagerDCSBaseURL char(200) = '',
    @CLIQWebManagerDCSCertificatePassword varbinary(32) = null,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration 
    SET CLIQGoDCSBaseURL = @CLIQGoDCSBaseURL, CLIQGoDCSCertificatePassword = @CLIQGoDCSCertificatePassword, CLIQWebManagerDCSBaseURL = @CLIQWebManagerDCSBaseURL, 
        CLIQWebManagerDCSCertificatePassword = @CLIQWebManagerDCSCertificatePassword WHERE AACompanyCode = @AACompanyCode;
END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                task.Wait();
                // ALTER PROCEDURE fails when the procedure does not exist, and that failure also
                // ends as false.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
