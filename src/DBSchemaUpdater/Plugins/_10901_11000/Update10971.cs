/*
 * Schema update 10971 creates a cylinders-schema procedure that lists the undeleted Cylinders rows
 * of one installation and system, restricted to certain combinations of the two side types.
 * ApplyUpdate first checks that the connection can run a command, then sends the CREATE PROCEDURE
 * text and waits on the returned task. Any exception, including one raised while waiting, becomes
 * false.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10971 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "CREATE PROCEDURE [cylinders].[SelectCylindersToUploadToDCSByIDSystem_ForTesting]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10971;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 11);
    
                return _ReleaseDateTime;
            }
        }



        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Running this a second time fails, because CREATE PROCEDURE errors when the procedure
        /// already exists, and the catch reports that as false.
        /// </summary>
        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // The side filter keeps five (SideTypeA, SideTypeB) pairs: (4,2), (4,4), (2,4),
                // (4,1) and (1,4). So one side must be 4 and the other 1, 2 or 4. For example, A=4
                // with B=2 is returned, while A=4 with B=3, or A=2 with B=2, is not. The whole OR
                // group sits in parentheses, so Deleted = 0 and both ID filters apply to every
                // pair. The -1 defaults and the ordering by installation, system and ID follow the
                // CKeys variant.
                string Query = ""+
                                "CREATE PROCEDURE [cylinders].[SelectCylindersToUploadToDCSByIDSystem_ForTesting]\r\n" +
                                "   @IDInstallation int = -1,\r\n" +
                                "    @IDSystem int = -1\r\n" +
                                "   AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT ON;   \r\n" +
                                "   SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND\r\n" +
                                "             (((SideTypeA = 4) AND (SideTypeB = 2)) OR ((SideTypeA = 4) AND (SideTypeB = 4)) OR ((SideTypeA = 2) \r\n" +
                                "                    AND (SideTypeB = 4)) OR ((SideTypeA = 4) AND (SideTypeB = 1)) OR ((SideTypeA = 1) AND (SideTypeB = 4)))\r\n" +
                                "             ORDER BY IDInstallation, IDSystem, ID \r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Blocks until the command completes, so ApplyUpdate returns only after the
                // procedure exists or the attempt has failed.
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
