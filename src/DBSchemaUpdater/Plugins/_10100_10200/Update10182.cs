using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Edit Stored Procedure [systemIDCards].[DeleteSystemIDCardByCYMENEX] to return the number of rows affected
    /// </summary>
    public class Update10182 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties
        #region Own
        /// <summary>
        /// The unique GUID of this database update. This one is like a fingerprint and can never overlap with any other update. 
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Mandatory. Returns the field _Guid 
        /// </summary>
        public override Guid ID
        {
            get
            {
                // A GUID equal to default means not yet computed; the name-based value then fills
                // it once.
                if (_Guid == default(Guid))
                {
                    // Type name in, same GUID out, so this step keeps one stable identity across
                    // runs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());      
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// A manually entered DateTime. Shall be a DateTime where the bugfix had been released to stable/master
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 15);      
                }
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Please return the correct description here that explains what this Plugin does.  
        /// <example>
        /// return "(AT-1502) TimeMode [ALWAYS] offline in AdminTool shall be creatable in general"; 
        /// </example>
        /// </summary>
        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [systemIDCards].[DeleteSystemIDCardByCYMENEX] to return the number of rows affected";
            }
        }

        #endregion
        #region Inherited
        /// <summary>
        /// Please return the correct SchemaVersion as the version the updated Database will have after this patch.   
        /// <example>
        /// return 10096; //AdminTool V1.00.96  
        /// return 10099; //!!! This database update will bring the Version to V1.00.97  !!! 
        /// </example>
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // Version 10182 sits between 10181 and 10183; it must not clash with another
                // plugin's number.
                return 10182;      
            }
        }
        /// <summary>
        /// Cloning this object
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        #endregion

        /// <summary>
        /// This method is the main purpose of this Class/Plugin. The datatype of the connection parameter can not be typed
        /// directly as it would make this plugin depending to the Microsoft.Sql... Namespace. As they are disposable, this Plugin
        /// would never be allowed on a mobile device.  
        /// </summary>
        /// <param name="connection">Pass an object of a Microsoft.Sql... object as this IDBC Connection to a SqlDatabase</param>
        /// <returns>True if the update was applied, otherwise false</returns>    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL runs when the connection check fails; the update simply reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // @CYMENEX defaults to null, and SystemNo = null matches no row under standard
                // comparison, so a call without it deletes nothing and reports 0 rows.
                string storedProcedure = @"ALTER PROCEDURE [systemIDCards].[DeleteSystemIDCardByCYMENEX]
    @CYMENEX char(15) = null
AS
BEGIN
 SET NOCOUNT OFF;
 DELETE FROM dbo.SystemIDCards WHERE (SystemNo = @CYMENEX); 
END;";
                var quary = DatabaseUtils.ExecuteNonQuery(connection, storedProcedure);
                quary.Wait();
                // True only when the helper reports that the ALTER was accepted.
                return quary.Result;
            }
            catch 
            { 
                // Errors become false, so the caller decides what to do with a failed step.
                return false; 
            }
        }
    }
}
