/*
 * Schema step 488 redefines [customers].[CreateCustomer] so that it inserts only ID, CustomerID,
 * DisplayName, Email, MobilePhone and DCS_ID into Customers, with no activation-code parameter or
 * column. ApplyUpdate runs this single ALTER PROCEDURE batch after a readiness check and returns
 * false on any failure. The step's identity comes from its type name and number, and its applied
 * state is kept in the base class.
 */
using System;

using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00488 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Lazily filled cache for ID.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // Guid.Empty acts as the "not yet computed" marker. The value is built from the
                // DnsNamespace value and this type's full name.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Remove the field Activation Code from the [customers].[CreateCustomer] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 488; }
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
            // The shallow copy shares no mutable state here except what the base class holds by
            // reference.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a usable connection, the method returns false and the procedure is left
                // unchanged.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // All parameters except @DCS_ID, which defaults to 0, are required, so callers
                // must pass them. Because the procedure names no ActivationCode column, it keeps
                // working after step 490 drops that column from Customers.
                string queryString = @"ALTER PROCEDURE [customers].[CreateCustomer]
   @ID int,
   @CustomerID varchar(36), 
    @DisplayName varchar(255),     
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Customers (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID)
   VALUES (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID)
END;";

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // Waits synchronously for the command to finish. A failure in the task is thrown
                // here and becomes false in the catch.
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
        /// this.Applied binds to the inherited member, because an explicit implementation is not
        /// visible through this.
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
