/*
 * Rewrites the stored procedure that updates one mechanical key so that it also writes the
 * Pickmarked column. The ID, Description, SchemaVersion and ReleaseDateTime properties describe
 * the step. ApplyUpdate sends one ALTER PROCEDURE statement and blocks until it finishes. The
 * explicit interface members pass Applied and AppliedDateTime through to the base class, so the
 * class and interface views share one state.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00057 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The value is computed on first read from the DNS namespace value and the
                    // full type name, then kept in _Guid, so later reads return the same value.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter stored procedure Update Mechanical Keys to support Pickmarked"; }
        }

        public override int SchemaVersion
        {
            get { return 57; }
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
        /// This hides the base Clone rather than overriding it. MemberwiseClone makes a shallow
        /// copy, so the cached ID and release date travel with the copy.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection fails the readiness check, the step returns false before any
                // SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // Pickmarked, like Lost, Broken, IDKeyholder and Deleted, defaults to 0. A caller
                // that omits it therefore writes 0 into the column. The WHERE clause matches the
                // installation, system and ID triple, and a triple with no row updates nothing
                // without raising an error.
                var query = "ALTER PROCEDURE [mechanicalKeys].[UpdateMechanicalKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),   \r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n   @Lost bit = 0,\r\n   @Broken Bit = 0,\r\n    @IDKeyholder int = 0,\r\n    @Deleted bit = 0,\r\n    @Pickmarked bit = 0\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.MechanicalKeys SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace, \r\n        Lost = @Lost, Broken = @Broken, IDKeyHolder = @IDKeyHolder, Deleted = @Deleted, Pickmarked = @Pickmarked \r\n        WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the command completes. If the task faults, Wait throws and the
                // catch returns false. Otherwise the task's own bool is the step's result.
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// This member is reachable only through an IDatabaseUpdatePlugin reference. It stores into
        /// base.Applied, so a value set through the interface is seen by the base class too.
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
