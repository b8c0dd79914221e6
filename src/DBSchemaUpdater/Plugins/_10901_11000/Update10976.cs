/*
 * Schema update 10976 creates the procedure [aaKeys].[SetAAKeyCLIQIdentity]. That procedure
 * overwrites the two CLIQ identity columns of a single AAKeys row chosen by ID. ApplyUpdate sends
 * the CREATE PROCEDURE batch over the connection after the readiness check and blocks until it
 * completes.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10976 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "Create the stored procedure [aaKeys].[SetAAKeyCLIQIdentity]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10976;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 20);
    
                return _ReleaseDateTime;
            }
        }



        /// <summary>
        /// Shallow copy via MemberwiseClone, including the cached ID and release date.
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
                                
                // @IDKey defaults to 0, but neither identity parameter has a default, so callers
                // must pass both. NOCOUNT OFF keeps the rows-affected count, which lets a caller
                // see 0 when no AAKeys row has that ID. Unlike the later AAKeys setters, this
                // procedure returns no new RecordVersion.
                string Query = ""+
                                "CREATE PROCEDURE [aaKeys].[SetAAKeyCLIQIdentity]   \r\n" +
                                "   @IDKey int = 0,\r\n" +
                                "   @CLIQIdentity_Group int,\r\n" +
                                "    @CLIQIdentity_ID int\r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT OFF;\r\n" +
                                "   UPDATE AAKeys SET \r\n" +
                                "        CLIQIdentity_Group = @CLIQIdentity_Group,  \r\n" +
                                "        CLIQIdentity_ID = @CLIQIdentity_ID\r\n" +
                                "   WHERE (ID = @IDKey) \r\n" +
                                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Blocks until the CREATE finishes. An error, such as the procedure already
                // existing, surfaces as an exception and becomes false.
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
