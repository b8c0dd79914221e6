/*
 * Schema step 489 redefines [customers].[UpdateCustomerByID] so that it updates CustomerID,
 * DisplayName, Email, MobilePhone and DCS_ID of the Customers row with the given ID, and no longer
 * takes or writes an activation code. ApplyUpdate checks the connection, sends the ALTER PROCEDURE
 * text and reports the result as a bool, turning every exception into false. The interface's
 * Applied and AppliedDateTime forward to the base class.
 */
using System;

using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00489 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Set on first read of ID and reused after that.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // Guid.Empty triggers the computation. The type's full name is the input, so the
                // class name must not change once the step has been recorded.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Remove the field Activation Code from the [customers].[UpdateCustomerByID] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 489; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 13);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow, so it starts with the same cached ID, release date and applied
            // state.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent on a connection that is not ready.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // The row is matched on ID alone, and ID itself is not changed. If no row has that
                // ID, the UPDATE changes nothing and does not report an error. With no
                // activation-code column named here, the procedure stays valid after step 490
                // drops that column.
                string queryString = @"ALTER PROCEDURE [customers].[UpdateCustomerByID]
   @ID int,
   @CustomerID varchar(36), 
    @DisplayName varchar(255), 
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0
AS     
    SET NOCOUNT ON;
    UPDATE dbo.Customers SET 
        CustomerID = @CustomerID,
        DisplayName = @DisplayName, 
        Email = @Email,
        MobilePhone = @MobilePhone,
        DCS_ID = @DCS_ID
WHERE (ID = @ID);";

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // The wait turns a failed task into an exception, which the catch below maps to
                // false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// Explicit members can't be called through this, so these accessors reach the inherited
        /// Applied without looping.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return this.Applied;
            }
            set
            {
                this.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return this.AppliedDateTime;
            }
            set
            {
                this.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
