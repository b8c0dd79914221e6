using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Edit Stored Procedure [systemIDCards].[UpdateIDCardPINCodes] to return the number of rows affected
    /// </summary>
    public class Update10180 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The GUID is computed once from the type name and reused after that.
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
                return "Edit Stored Procedure [systemIDCards].[UpdateIDCardPINCodes] to return the number of rows affected";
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
                // Version 10180 must stay below 10181 so these steps keep their order.
                return 10180;      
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
                // The step reports not applied when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // All three columns change together in one UPDATE. @IDCardPINCodes holds at most
                // 2000 bytes; varbinary values longer than that are rejected or cut off by SQL
                // Server depending on how they are passed.
                string storedProcedure = @"ALTER PROCEDURE [systemIDCards].[UpdateIDCardPINCodes]
    @IDCard char(100),
   @IDCardPINCodes varbinary(2000),
    @NextIDCardPINCodesPosition int,
    @IDCardPINCodeListID int
AS     
BEGIN
    SET NOCOUNT OFF;
    UPDATE SystemIDCards SET IDCardPINCodes = @IDCardPINCodes, NextIDCardPINCodesPosition = @NextIDCardPINCodesPosition, IDCardPINCodeListID = @IDCardPINCodeListID WHERE (IDCard = @IDCard)
END;";
                var quary = DatabaseUtils.ExecuteNonQuery(connection, storedProcedure);
                quary.Wait();
                // True means the ALTER ran without error, as reported by the helper.
                return quary.Result;
            }
            catch 
            { 
                // Any exception becomes false.
                return false; 
            }
        }
    }
}
