/*
 * Creates [configuration].[UpdateDCSSettings], the replacement for the [adminTool] procedure that
 * Update10141 dropped. The procedure sets DCSBaseURL and DCSCertificateID on the Configuration
 * rows whose AACompanyCode matches its argument. Because the Configuration table exists, SQL
 * Server checks its column names when the procedure is created, so the DCSCertificateID column
 * added by Update10140 must already be present.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10142 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Rename stored procedure UpdateDCSSettings from [adminTool] to [configuration]- Step 2";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10142;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 8, 05);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region ICloneable Members

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members
    
        /// <summary>
        /// Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any SQL is sent if the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @AACompanyCode has no default, so every call must pass it, while omitted DCS
                // arguments fall back to their defaults and overwrite the columns. @DCSBaseURL is
                // char(200), so a shorter URL arrives padded with trailing spaces to 200
                // characters. For example, EXEC with only @AACompanyCode = 3 writes a blank URL
                // and a NULL certificate ID to code 3's rows. A code with no matching row updates
                // nothing and raises no error.
                string sqlStatement = @"CREATE PROCEDURE [configuration].[UpdateDCSSettings]
    @DCSBaseURL char(200) = '',
    @DCSCertificateID varbinary(100) = null,    
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET DCSBaseURL = @DCSBaseURL, DCSCertificateID = @DCSCertificateID WHERE AACompanyCode = @AACompanyCode;
END;";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                return task.Result;
            }
            catch 
            {
                // Any exception ends here as false.
                return false;
            }
        }        
                
        #endregion
    }
}
