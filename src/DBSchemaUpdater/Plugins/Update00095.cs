/*
 * Redefines the stored procedure that inserts a mechanical position, as schema step 95. The new
 * definition accepts and stores the HasKeyGroups and Lockings columns. ApplyUpdate sends a single
 * ALTER PROCEDURE batch through DatabaseUtils and waits for it. It reports success as a bool and
 * turns any exception into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00095 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePluginCreator

        private Guid _Guid = default(Guid);
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update of the storedProcedure [mechanicalPositions].[CreateMechanicalPosition]"; }
        }

        public override int SchemaVersion
        {
            get { return 95; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 25);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion IDatabaseUpdatePluginCreator

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER PROCEDURE requires the procedure to exist already. The INSERT writes the
                // HasKeyGroups and Lockings columns, so steps 85 and 90 must have run first. The
                // two new parameters come last and have defaults, so calls that pass only the
                // older parameters still bind. Deleted and Pickmarked are stored as 0, and both
                // Counters_Next columns start at 1. Rows inserted without @Lockings get 16, while
                // rows that existed when the column was added got 0. A brace added to this text
                // would make String.Format throw, which the method reports as false.
                var query = String.Format(@"ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),
   @HasMechanicalKeys bit,
   @Notes Text,
   @CreationPlace tinyint,
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @HasKeyGroups bit = 0,
    @Lockings tinyint = 16
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, HasKeyGroups, Notes, CreationPlace, Deleted, 
            Pickmarked, PublicID1, PublicID2, PublicID3, Counters_NextMechanicalKeyPublicID, Counters_NextKeyGroupPublicID, Lockings)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @HasKeyGroups, @Notes, @CreationPlace, 0, 0, 
            @PublicID1, @PublicID2, @PublicID3, 1, 1, @Lockings);
END;");
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
