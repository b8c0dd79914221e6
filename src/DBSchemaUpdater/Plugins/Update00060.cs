/*
 * Rewrites the procedure that inserts a mechanical position so that new rows start with both
 * counters, added at version 59, set to 1. The rest of the class carries the step's metadata, with
 * the ID and release date computed once and cached. ApplyUpdate sends the single ALTER PROCEDURE
 * batch and waits for it, reporting false on an unready connection or on any exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00060 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter stored procedure CreateMechanicalPosition to Initialize Counters"; }
        }

        public override int SchemaVersion
        {
            get { return 60; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                { _ReleaseDateTime = new DateTime(2014, 7, 23); }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// The shallow copy duplicates the cached ID and date along with the rest of the object's
        /// fields.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // None of the procedure's parameters has a default, so every caller must supply
                // all twelve. Deleted and Pickmarked are written as the constants 0, and both
                // counters as 1, matching the default the column definitions give existing rows.
                // Example: a new position's first mechanical key and first key group each start
                // from counter value 1. The INSERT names the counter columns, so this ALTER only
                // succeeds once those columns exist.
                var query = "ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),\r\n   @HasMechanicalKeys bit,\r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, \r\n        CreationPlace, Deleted, Pickmarked, PublicID1, PublicID2, PublicID3, Counters_NextMechanicalKeyPublicID, Counters_NextKeyGroupPublicID)\r\n   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, 0, 0, @PublicID1, @PublicID2, @PublicID3, 1, 1);\r\nEND;";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waiting makes the step finish before the caller moves to the next one.
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        #region IDatabaseUpdatePlugin Members

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        /// <summary>
        /// This explicit implementation stores the timestamp in the base class's AppliedDateTime.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        #endregion
    }
}
