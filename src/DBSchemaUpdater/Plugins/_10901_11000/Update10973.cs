/*
 * Schema update 10973 replaces the body of the SetInitialCompanyCounters procedure so that its
 * INSERT into CompanyCounters no longer names the NextAAKeyHWUID column. ApplyUpdate uses the same
 * pattern as its sibling plugins: check readiness, execute, wait, and map exceptions to false. The
 * procedure must already exist, since ALTER PROCEDURE fails otherwise.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10973 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;


        public override Guid ID 
        {
            get {
                if (_Guid == default(Guid))
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
    
                return _Guid;
            }
        }

        public override string Description
        {
            get {return "Change the stored procedure [companyCounters].[SetInitialCompanyCounters] to delete the NextAAKeyHWUID field";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10973;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 20);
    
                return _ReleaseDateTime;
            }
        }



        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                // Nothing is altered when the connection is not ready; the method simply returns
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // Values pair with columns by position. NextIDDownloader, NextIDBootloader and
                // NextIDFirmware get 1, NextIDAAKey gets 3, NextIDElectronicProduct gets 1,
                // NextMasterAAKeyHWUID gets 3, and the two serial number counters get 1. Every
                // call inserts a new row, because the procedure does not check for an existing
                // one. ALTER keeps the procedure's existing permissions while replacing its text.
                string Query = ""+
                                "ALTER PROCEDURE [companyCounters].[SetInitialCompanyCounters]    \r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                " SET NOCOUNT ON;\r\n" +
                                "    INSERT INTO CompanyCounters (NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,NextIDElectronicProduct,NextMasterAAKeyHWUID, NextCLIQSerialNumber, NextCLIQGoSerialNumber) \r\n" +
                                "    VALUES (1, 1, 1, 3, 1, 3, 1, 1)\r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                task.Wait();

                return task.Result;

            }
            catch { return false; }
        }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
