/*
 * Moves the schema to version 33 by redefining the CreateMechanicalKey stored procedure once more.
 * It keeps the IDKeyHolder parameter from version 5 and also writes Deleted as 0 on every insert.
 * ApplyUpdate checks the connection, sends the single ALTER PROCEDURE batch, returns its outcome
 * and maps any exception to false. The plugin's ID and release date follow the same lazy caching
 * as its siblings.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00033 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Sert Deleted to false in the [mechanicalKeys].[CreateMechanicalKey] stored procedure "; }
        }

        public override Int32 SchemaVersion
        {
            get { return 33; }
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
                // An unready connection gives false and leaves the procedure as version 5 defined
                // it.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // This body replaces the one version 5 installed, so it must keep every column
                // that version wrote, with Deleted added. Here the table is named plainly as
                // MechanicalKeys instead of through GetDBTableName as in version 5. @IDKeyholder
                // still defaults to 0, and Deleted has no parameter, so the literal 0 always fills
                // it.
                String CommandText = @"ALTER PROCEDURE [mechanicalKeys].[CreateMechanicalKey]
    @IDInstallation int,
   @IDSystem int,
   @IDMechanicalPosition int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),   
   @Notes Text,
   @CreationPlace tinyint,
   @Lost bit = 0,
   @Broken bit = 0,
    @IDKeyholder int = 0
AS     
    SET NOCOUNT ON;
    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder, Deleted)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder, 0);";

                // Result waits for the ALTER and returns its boolean. A failure thrown instead of
                // returned is caught below and gives false.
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
