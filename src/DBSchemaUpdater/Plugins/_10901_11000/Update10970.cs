/*
 * Schema update 10970 adds a procedure in the keyGroups schema. The procedure returns every
 * KeyGroups row for one installation and system whose Deleted flag is 0. Control passes from
 * ApplyUpdate through the connection readiness check to a blocking ExecuteNonQuery call, whose
 * bool result becomes the plugin's result.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10970 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;


        /// <summary>
        /// Lazily derived from the type's full name and cached in _Guid, so the ID depends on the
        /// class name rather than on anything in the database.
        /// </summary>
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
            get {return "CREATE PROCEDURE [keyGroups].[SelectKeyGroupToUploadToDCSByIDSystem_ForTesting]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10970;}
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

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                // A connection that fails the readiness check yields false before any command is
                // built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // Unlike the CKeys and Cylinders procedures, these parameters default to 0 and
                // there is no ORDER BY, so the row order is not fixed. A call with no arguments
                // matches only the rows where both IDs are 0.
                string Query = ""+
                                "CREATE PROCEDURE [keyGroups].[SelectKeyGroupToUploadToDCSByIDSystem_ForTesting]\r\n" +
                                "   @IDInstallation int = 0,\r\n" +
                                "   @IDSystem int = 0   \r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT ON;\r\n" +
                                "   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)\r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                task.Wait();

                return task.Result;

            }
            catch { return false; }
        }

        /// <summary>
        /// Both explicit interface properties forward to the base-class members. Reading or writing
        /// through the interface or through the base type therefore touches the same stored value.
        /// </summary>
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
