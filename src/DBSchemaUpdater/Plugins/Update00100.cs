/*
 * Defines schema update 100, which redefines [mechanicalPositions].[UpdateMechanicalPositionByID]
 * so that it overwrites every listed column of one dbo.MechanicalPositions row, Lockings included.
 * The properties identify the plugin and its version to the updater. ApplyUpdate sends the ALTER
 * PROCEDURE text on the given connection, waits for it and returns a bool, never an exception.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;
using Optional;
using Optional.Unsafe;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Plugins
{
    public class Update00100 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Forwards to the base class so the interface and base views of Applied stay the same
        /// value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Derived once from the runtime type's full name, then served from _Guid.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update of the storedProcedure [mechanicalPositions].[UpdateMechanicalPositionByID]"; }
        }

        public override int SchemaVersion
        {
            get { return 100; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 25);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// The shallow copy shares reference-type fields with the original and copies the cached
        /// values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection returns false before any SQL is sent.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The row is found by the three ID parameters, which are only read and never
                // written. Because of the defaults, a caller that omits @Deleted, @Pickmarked or
                // @Lockings sets that column to 0, 0 or 16 instead of leaving it unchanged. When
                // no row matches, the UPDATE changes nothing and raises no error.
                string schema = $"ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]\r\n" +
                    $"   @IDInstallation int,\r\n" +
                    $"   @IDSystem int,\r\n" +
                    $"   @ID int,\r\n" +
                    $"   @Name char(50), \r\n" +
                    $"   @Marking char(25),\r\n" +
                    $"   @AlternativeMarking char(25),\r\n" +
                    $"   @HasMechanicalKeys bit,\r\n" +
                    $"    @HasKeyGroups bit,\r\n" +
                    $"   @Notes Text,\r\n" +
                    $"   @CreationPlace tinyint,\r\n" +
                    $"    @Deleted bit = 0,\r\n" +
                    $"    @Pickmarked bit = 0,\r\n" +
                    $"    @Counters_NextMechanicalKeyPublicID int,\r\n" +
                    $"    @Counters_NextKeyGroupPublicID int,\r\n" +
                    $"    @Lockings tinyint = 16\r\n" +
                    $"AS\r\n" +
                    $"BEGIN\r\n" +
                    $"   SET NOCOUNT ON;\r\n" +
                    $"   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, HasKeyGroups = @HasKeyGroups,\r\n" +
                    $"    Notes = @Notes, CreationPlace = @CreationPlace, Deleted = @Deleted, Pickmarked = @Pickmarked,\r\n" +
                    $"    Counters_NextMechanicalKeyPublicID = @Counters_NextMechanicalKeyPublicID,  Counters_NextKeyGroupPublicID = @Counters_NextKeyGroupPublicID,\r\n" +
                    $"    Lockings = @Lockings\r\n" +
                    $"    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                    $"END;";

                // Wait makes the call synchronous; an exception from the task arrives wrapped in
                // an AggregateException and is caught below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, schema);
                task.Wait();

                return task.Result;

            }
            catch
            {
                // Every failure is reported as false.
                return false;
            }
        }
    }
}
