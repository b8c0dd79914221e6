/*
 * Rewrites the stored procedure [mechanicalKeys].[UpdateMechanicalKeyByID] as schema step 10204,
 * so its UPDATE no longer lists a Pickmark column. As in the other steps, the ID and release date
 * are cached lazily. ApplyUpdate runs the ALTER PROCEDURE batch synchronously and reports failure
 * or any exception as false. Applied state is kept in the base class through explicit interface
 * forwarding.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10204 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        private const string CommandText = "ALTER PROCEDURE [mechanicalKeys].[UpdateMechanicalKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),   \r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n   @Lost bit = 0,\r\n   @Broken Bit = 0,\r\n    @IDKeyholder int = 0,\r\n    @Deleted bit = 0,\r\n    @Lockings tinyint = 16,\r\n    @IDAux int\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.MechanicalKeys SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace, Lost = @Lost,  \r\n        Broken = @Broken, IDKeyHolder = @IDKeyHolder, \r\n    Deleted = @Deleted, Lockings = @Lockings, IDAux = @IDAux\r\n    WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The full type name, including the _10200_10400 namespace, is the input to
                    // GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [mechanicalKeys].[UpdateMechanicalKeyByID] to delete Pickmark field";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Placed in the _10200_10400 folder, which covers versions from 10200 up to 10400.
                return 10204;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached after the first read.
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy of this step and its base-class state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without sending anything when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks so the procedure is altered before ApplyUpdate returns.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including a missing procedure making ALTER fail, ends as false.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // The interface reads the base-class flag.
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
                // The interface reads the base-class timestamp.
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation
    }
}
