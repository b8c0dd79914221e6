/*
 * Creates [configuration].[SetPreSelectedElectronicProducts], the second step after Update10143
 * drops the [adminTool] copy. In one UPDATE, the procedure writes seven preselected electronic
 * product ID columns on the Configuration rows that match a company code. ApplyUpdate checks the
 * connection, executes the CREATE as its own batch, waits for it and returns its bool result, or
 * false on any exception.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10144 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        /// <summary>
        /// Cache for the release date, filled by its getter.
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
                    // Every update shown derives its ID the same way, with the runtime type name
                    // as the only input.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Rename stored procedure SetPreselectedElectronicProducts from [adminTool] to [configuration]- Step 2";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10144;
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
            // Returns a shallow copy; none of the fields declared here is a reference type, so the
            // copy shares nothing through them.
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
                // A connection that fails the check yields false, and nothing is executed.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Each product parameter defaults to 0 and @AACompanyCode has no default, so any
                // omitted product argument overwrites its column with 0. For example, EXEC with
                // @AACompanyCode = 2 and @PreselectedAAKeyElectronicProductID = 7 sets that column
                // to 7 and the other six to 0 on every row with code 2. The CREATE fails if the
                // [configuration] schema is missing or if any listed column is absent from
                // Configuration.
                string sqlStatement = @"CREATE PROCEDURE [configuration].[SetPreSelectedElectronicProducts]
@PreselectedAAKeyElectronicProductID int = 0,
@PreselectedCLIQGo_KeyElectronicProductID int = 0,
@PreselectedCLIQGo_CylinderElectronicProductID int = 0,
@PreselectedCKeyElectronicProductID int = 0,
@PreselectedDynamicKeyElectronicProductID int = 0,
@PreselectedNormalKeyElectronicProductID int = 0,
@PreselectedCylinderElectronicProductID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET 
        PreselectedAAKeyElectronicProductID = @PreselectedAAKeyElectronicProductID, 
        PreselectedCLIQGo_KeyElectronicProductID = @PreselectedCLIQGo_KeyElectronicProductID, 
        PreselectedCLIQGo_CylinderElectronicProductID = @PreselectedCLIQGo_CylinderElectronicProductID, 
        PreselectedCKeyElectronicProductID = @PreselectedCKeyElectronicProductID, 
        PreselectedDynamicKeyElectronicProductID = @PreselectedDynamicKeyElectronicProductID,
        PreselectedNormalKeyElectronicProductID = @PreselectedNormalKeyElectronicProductID,
        PreselectedCylinderElectronicProductID = @PreselectedCylinderElectronicProductID  
            WHERE AACompanyCode = @AACompanyCode;
END;";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                // Reports the executed batch's bool result.
                return task.Result;
            }
            catch 
            {
                // Exceptions are neither logged nor rethrown, so the caller sees only false.
                return false;
            }
        }        
                
        #endregion
    }
}
