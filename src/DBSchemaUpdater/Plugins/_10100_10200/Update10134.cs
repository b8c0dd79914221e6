/*
 * Creates [companyCounters].[SetInitialCompanyCounters], finishing the move that Update10133 began
 * by dropping the [adminTool] version. The procedure inserts one CompanyCounters row for the
 * company code it receives and seeds every counter column. ApplyUpdate returns false when the
 * connection check fails or any exception occurs, and otherwise returns the bool result of the
 * executed statement.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10134 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        /// <summary>
        /// default(DateTime) marks the release date as unset; the getter builds and caches it on
        /// first read.
        /// </summary>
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
                return "Rename stored procedure SetInitialCompanyCounters from [adminTool] to [companyCounters]- Step 2";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10134;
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
            // MemberwiseClone also copies the cached ID and date, so a clone does not need to
            // recompute them.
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE fails unless the [companyCounters] schema exists and no
                // procedure of this name is already there. For example, EXEC with @AACompanyCode =
                // 4 inserts (4, 1, 1, 1, 1, 1, 3, 1, 1, 1); NextMasterAAKeyHWUID is the one column
                // seeded with 3. Each call runs the INSERT again, so a second call for the same
                // code tries to add a second row.
                string sqlStatement = @"CREATE PROCEDURE [companyCounters].[SetInitialCompanyCounters]
    @AACompanyCode tinyint
AS
BEGIN
 SET NOCOUNT ON;
    INSERT INTO CompanyCounters (AACompanyCode,NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,NextIDElectronicProduct,NextMasterAAKeyHWUID,NextAAKeyHWUID,
        NextCLIQSerialNumber, NextCLIQGoSerialNumber) 
    VALUES (@AACompanyCode, 1, 1, 1, 1, 1, 3, 1, 1, 1)
END;";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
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
