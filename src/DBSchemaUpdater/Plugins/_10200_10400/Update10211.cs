/*
 * Alters [mechanicalPositions].[UpdateMechanicalPositionByID] so that it rewrites one
 * MechanicalPositions row without any PublicID, Pickmarked or counter columns. The identity
 * properties are cached on first read. ApplyUpdate sends the ALTER text only when DatabaseUtils
 * reports the connection ready, then waits for ExecuteNonQuery and returns its boolean result. If
 * the check fails or anything throws, the result is false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10211 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Name-based value from GuidUtils.DnsNamespace and the type name, computed
                    // once and then returned from _Guid.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [mechanicalPositions].[UpdateMechanicalPositionByID] to delete Pickmarked, Counters_NextMechanicalKeyPublicID, Counters_NextKeyGroupPublicID and IDAux";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10211;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Update methods

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy shares nothing mutable from this class, because the cached Guid and
            // DateTime are value types.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Rows are matched on IDInstallation, IDSystem and ID, and those three columns are
                // not changed. Every other listed column is overwritten. If Deleted or Lockings is
                // left out, it becomes 0 or 16, so the values stored before are lost. A call that
                // matches no row is not an error.
                string CommandText =
@"ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),
   @HasMechanicalKeys bit,
    @HasKeyGroups bit,
   @Notes Text,
   @CreationPlace tinyint,
    @Deleted bit = 0,
    @Lockings tinyint = 16,
    @IDAux int,
    @NextMechanicalKeyMarking int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, HasKeyGroups = @HasKeyGroups,
    Notes = @Notes, CreationPlace = @CreationPlace, Deleted = @Deleted, 
    Lockings = @Lockings, IDAux = @IDAux, NextMechanicalKeyMarking = @NextMechanicalKeyMarking
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the command finishes. An exception raised inside the task comes out
                // here as an AggregateException and ends in the catch.
                AuxTask.Wait();

                return AuxTask.Result;
            }
            catch
            {
                // The caller gets false and no detail about why the update failed.
                return false;
            }
        }

        #endregion

    }
}
