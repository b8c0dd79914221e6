using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Edit Stored Procedure [systemIDCards].[UpdateSystemIDCard] to return the number of rows affected
    /// </summary>
    public class Update10179 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // On first read the ID is built from the type name and stored for later reads.
                if (_Guid == default(Guid))
                {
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
                return "Edit Stored Procedure [systemIDCards].[UpdateSystemIDCard] to return the number of rows affected";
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
                // Version 10179 is the earliest step in this series and runs before 10180.
                return 10179;      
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
                // A connection that is not ready stops the step with false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Without BEGIN/END the body runs up to the end of the batch, so nothing may
                // follow the UPDATE in this string. A null @SystemNo matches no row, so it changes
                // 0 rows; @IDCardStatus defaults to 1.
                string storedProcedure = @"ALTER PROCEDURE [systemIDCards].[UpdateSystemIDCard]
   @SystemNo char(15) = null,
   @IDCard char(100) = null,
   @IDCardStatus tinyint = 1
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.SystemIDCards SET 
        IDCard = @IDCard,
        IDCardStatus = @IDCardStatus
    WHERE (SystemNo = @SystemNo);";
                var quary = DatabaseUtils.ExecuteNonQuery(connection, storedProcedure);
                quary.Wait();
                // The ALTER's success flag is returned once the task has finished.
                return quary.Result;
            }
            catch 
            { 
                // Failures come back as false instead of an exception.
                return false; 
            }
        }
    }
}
