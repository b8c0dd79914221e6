/*
 * Schema step 487 replaces the body of [adminTool].[SetInitialCompanyCounters] by running one
 * ALTER PROCEDURE batch. After the change, each call inserts one CompanyCounters row for the given
 * company code, with every NextID and NextSerialNumber counter starting at 1. The step identifies
 * itself and records its applied state in the same way as its neighbouring steps.
 */
using System;
using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00487 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the ID after it is first computed; Guid.Empty means it is not computed yet.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // The ID is derived from the DnsNamespace value and the full type name, so each
                // update class gets its own input.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the field ActivationCodeRandomPart to the [systems].[UpdateSystemByID] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 487; }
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
            // This is a shallow copy that carries over the cached fields and the inherited state.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method stops before any SQL is sent.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                
                // @AACompanyCode is a tinyint, so it takes codes from 0 to 255. The INSERT has no
                // existence check, so calling the procedure twice for the same code inserts a
                // second row unless a table constraint rejects it. The nine counter columns are
                // matched to the nine 1s in VALUES by position.
                string queryString = @"ALTER PROCEDURE [adminTool].[SetInitialCompanyCounters]
    @AACompanyCode tinyint
AS
BEGIN
 SET NOCOUNT ON;
    INSERT INTO CompanyCounters (AACompanyCode,NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,NextIDElectronicProduct,NextMasterAAKeyHWUID,NextAAKeyHWUID, 
        NextCLIQSerialNumber, NextCLIQGoSerialNumber) 
    VALUES (@AACompanyCode, 1, 1, 1, 1, 1, 1, 1, 1, 1)
END;";

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // Waits for the command to finish. Both a false result and an exception end as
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
        /// Forwards to the inherited Applied and does not recurse, because the explicit member is
        /// hidden from this.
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
