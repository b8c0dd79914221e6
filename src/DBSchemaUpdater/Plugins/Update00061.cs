/*
 * Rewrites the procedure that updates a mechanical position so it also stores both counter columns
 * added at version 59. The class supplies the step's identity, description, schema version and
 * release date, the first two computed lazily and cached. ApplyUpdate issues the ALTER PROCEDURE
 * batch synchronously and reports success as a bool. Applied and AppliedDateTime are exposed
 * through the interface by delegating to the base class.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00061 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is generated from the DNS namespace value and the full type name on
                    // the first read and then reused.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter stored procedure UpdateMechanicalPositionByID to store the counters"; }
        }

        public override int SchemaVersion
        {
            get { return 61; }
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

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// The method returns false for an unready connection or any exception. Otherwise it
        /// returns the bool produced by the executed command.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // Unlike @Deleted and @Pickmarked, which fall back to 0, the two counter
                // parameters have no default, so every caller must now pass both. The procedure
                // writes whatever values it is given and does no incrementing itself. Example:
                // passing 5 for Counters_NextMechanicalKeyPublicID stores 5 even if the column
                // held 9.
                var query = "ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),\r\n   @HasMechanicalKeys bit,\r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n    @Deleted bit = 0,\r\n    @Pickmarked bit = 0,\r\n    @Counters_NextMechanicalKeyPublicID int,\r\n    @Counters_NextKeyGroupPublicID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, Notes = @Notes, \r\n    CreationPlace = @CreationPlace, Deleted = @Deleted, Pickmarked = @Pickmarked,\r\n    Counters_NextMechanicalKeyPublicID = @Counters_NextMechanicalKeyPublicID,  Counters_NextKeyGroupPublicID = @Counters_NextKeyGroupPublicID\r\n    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                // The step's result is the value inside the completed task.
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// Reads and writes of this member go to base.Applied.
        /// </summary>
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
