/*
 * Redefines the stored procedure adminTool.SetInitialCompanyCounters so that a new company's
 * counter row starts NextMasterAAKeyHWUID at 3 and every other counter at 1. ApplyUpdate checks
 * the connection, submits the ALTER PROCEDURE text as a single command, blocks until it finishes
 * and returns its bool. Any exception becomes false. Step 583 then applies the same value to rows
 * that already exist. The identifier and release date are lazily cached fields, and Clone copies
 * them shallowly.
 */
using System;
using System.Data.Entity;


using Interfaces.Entities.AdminTool;


using DBSchemaUpdater;
using DBSchemaUpdater.Plugins;
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

//=================================================================================
//=================================================================================
//=================================================================================
namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00582 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Nothing is sent when the connection check fails; the method returns false at once.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The column list and VALUES list are positional and must stay aligned. For
                // company code 5 the inserted row is (5, 1, 1, 1, 1, 1, 3, 1, 1, 1), so
                // NextMasterAAKeyHWUID, the eighth column, gets 3 while the other counters get 1.
                // Calling the procedure twice for one code inserts a second row unless a table
                // constraint rejects it.
                String procedure =
"ALTER PROCEDURE [adminTool].[SetInitialCompanyCounters]\r\n    @AACompanyCode tinyint\r\nAS\r\nBEGIN\r\n SET NOCOUNT ON;\r\n    INSERT INTO CompanyCounters (AACompanyCode,NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,NextIDElectronicProduct,NextMasterAAKeyHWUID,NextAAKeyHWUID, \r\n        NextCLIQSerialNumber, NextCLIQGoSerialNumber) \r\n    VALUES (@AACompanyCode, 1, 1, 1, 1, 1, 3, 1, 1, 1)\r\nEND;"
;
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Wait rethrows a failure from the command, which the catch turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy: cached _Guid and _ReleaseDateTime values carry over to the clone.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
     
        }
        #endregion

        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        #region IDatabaseUpdatePlugin Members


        public override Guid ID
        {
            get
            {
                // The Guid is derived once from the type name and then reused, so this plugin's
                // identifier depends on its class name.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "ALTER PROCEDURE [adminTool].[SetInitialCompanyCounters] to set NextMasterAAKeyHWUID = 3 by default"; }
        }

        public override int SchemaVersion
        {
            // Schema step number; the following step applies the same counter value to existing
            // rows.
            get { return 582; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 23);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin Explicit Members

        bool IDatabaseUpdatePlugin.Applied
        {
            // The applied flag and its timestamp are held by the base class and only forwarded
            // here.
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        #endregion
        #endregion
    }
}
