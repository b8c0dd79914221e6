/*
 * Alters the stored procedure [mechanicalPositions].[CreateMechanicalPosition] so that it inserts
 * a MechanicalPositions row with no PublicID parameter or column. ID and ReleaseDateTime are
 * worked out on first read and kept in private fields. SchemaVersion and Description are
 * constants. ApplyUpdate checks the connection, sends the ALTER text through
 * DatabaseUtils.ExecuteNonQuery, blocks until the command finishes, and turns every failure into
 * false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10210 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Built from GuidUtils.DnsNamespace and the full type name, so the value is
                    // tied to this class; the default value only means it has not been computed
                    // yet.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [mechanicalPositions].[CreateMechanicalPosition] to delete PublicID field";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10210;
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
            // This is a shallow copy. Both cached fields are value types, so the clone gets its
            // own copy of anything already computed.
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

                // Deleted is always written as 0 and NextMechanicalKeyMarking as 1. HasKeyGroups
                // defaults to 0 and Lockings to 16, but @IDAux has no default, so callers must
                // pass it by name after the defaulted parameters. A @Name longer than 50
                // characters is cut short to fit char(50).
                string CommandText =
@"ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]
@IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),
   @HasMechanicalKeys bit,
   @Notes Text,
   @CreationPlace tinyint,
    @HasKeyGroups bit = 0,
    @Lockings tinyint = 16,
    @IDAux int
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, HasKeyGroups, Notes, CreationPlace, Deleted, Lockings, 
    IDAux, NextMechanicalKeyMarking)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @HasKeyGroups, @Notes, @CreationPlace, 0, @Lockings, @IDAux, 1);
END;";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the command completes. A faulted task throws here, and the catch
                // turns that into false.
                AuxTask.Wait();

                return AuxTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
