/*
 * Moves the schema to version 32 by redefining the CreateMechanicalPosition stored procedure so
 * each new position is inserted with Deleted set to 0. ApplyUpdate checks the connection, sends
 * one ALTER PROCEDURE batch, returns its outcome and turns exceptions into false. The ID and
 * release date are cached lazily as in the other plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00032 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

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
            get { return "Sert Deleted to false in the [mechanicalPositions].[CreateMechanicalPosition] stored procedure "; }
        }

        public override Int32 SchemaVersion
        {
            get { return 32; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 21);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before sending the ALTER when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure signature has no Deleted parameter; the literal 0 in VALUES fills
                // that column on every insert. The target table is written as
                // dbo.MechanicalPositions rather than built with GetDBTableName. Because this is
                // ALTER and not CREATE, the procedure must already exist or the command fails.
                String CommandText = @"ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),
   @HasMechanicalKeys bit,
   @Notes Text,
   @CreationPlace tinyint
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, CreationPlace, Deleted)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, 0)
END;";

                // Result blocks until the ALTER completes and returns its boolean.
                return DatabaseUtils.ExecuteNonQuery(connection, CommandText).Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
