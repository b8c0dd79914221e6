/*
 * Alters the stored procedure mechanicalPositions.CreateMechanicalPosition, which inserts one row
 * into dbo.MechanicalPositions, as a versioned schema update step. The metadata getters cache
 * their values after the first read. ApplyUpdate performs one blocking ALTER PROCEDURE call and
 * reports success or failure as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10849 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID; the default Guid marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [mechanicalPositions].[CreateMechanicalPositions]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            // Update sequence number, one step after the counters procedure.
            get { return 10849; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 04, 18);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; both cached fields are value types and are copied with it.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only @HasKeyGroups has a default (0); the other nine parameters are required.
                // Each new position is inserted with Deleted 0, Lockings 16, and IDAux,
                // NextMechanicalKeyMarking and RecordVersion all set to 1, so it starts at record
                // version 1.
                string sqlStatement = "ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n" +
"    @IDInstallation int,\r\n" +
"   @IDSystem int,\r\n" +
"   @ID int,\r\n" +
"   @Name nvarchar(50), \r\n" +
"   @Marking nchar(25),\r\n" +
"   @AlternativeMarking nvarchar(25),\r\n" +
"   @HasMechanicalKeys bit,\r\n" +
"   @Notes nvarchar(max),\r\n" +
"   @CreationPlace tinyint,\r\n" +
"    @HasKeyGroups bit = 0        \r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   INSERT INTO dbo.MechanicalPositions \r\n" +
"            (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, HasKeyGroups, Notes, CreationPlace, Deleted, Lockings, IDAux, \r\n" +
"            NextMechanicalKeyMarking, RecordVersion)\r\n" +
"   VALUES \r\n" +
"            (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @HasKeyGroups, @Notes, @CreationPlace, 0, 16, 1, 1, 1);\r\n" +
"END;";

                // Runs the batch and blocks until the task completes.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Any exception is reported as false rather than rethrown.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10849  
} // DBSchemaUpdater.Plugins._10100_10200
