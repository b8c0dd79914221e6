/*
 * Schema update 10964 creates a read-only procedure in the ckeys schema. The procedure lists the
 * CKeys rows of one installation and system that are not deleted and whose CKeyType is non-zero.
 * ApplyUpdate sends the CREATE PROCEDURE text over the given connection and waits for the command,
 * reporting success as a bool. The identity and version members describe the plugin to whatever
 * runs it.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10964 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "CREATE PROCEDURE [ckeys].[SelectCKeysToUploadToDCSByIDSystem_ForTesting]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10964;}
        }

        /// <summary>
        /// Set to a fixed date on the first read while the field still holds its default, then
        /// cached in _ReleaseDateTime.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 12);
    
                return _ReleaseDateTime;
            }
        }



        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone therefore carries the cached ID, the
        /// release date and the base-class applied state as they stood at the time of the call.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // Both parameters default to -1, so a call that omits them matches only rows
                // stored with IDInstallation = -1 and IDSystem = -1. Results are ordered by
                // installation, then system, then ID. NOCOUNT ON suppresses the row-count
                // messages.
                string Query = ""+
                                "CREATE PROCEDURE [ckeys].[SelectCKeysToUploadToDCSByIDSystem_ForTesting]\r\n" +
                                "   @IDInstallation int = -1,\r\n" +
                                "    @IDSystem int = -1\r\n" +
                                "   AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT ON;   \r\n" +
                                "   SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND (CKeyType <> 0) \r\n" +
                                "             ORDER BY IDInstallation, IDSystem, ID \r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Wait blocks the calling thread. A failure inside the command comes back as an
                // exception here, and the catch turns it into false.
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
