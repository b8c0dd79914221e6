/*
 * Moves the schema to version 5 by redefining two MechanicalKeys stored procedures so they handle
 * the IDKeyHolder column added in version 3. The insert procedure is altered first and waited on.
 * Then the update-by-ID procedure is altered, and its outcome is the method's result. Both bodies
 * take the table name from GetDBTableName through a String.Format placeholder. The ID and release
 * date are lazily cached as in the sibling plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00005 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Alter procedure CreateMechKey"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 5; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 4);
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
                // Returns false before building either SQL string when the connection cannot
                // execute a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // {0} is replaced by the MechanicalKeys table name, so any literal brace in this
                // SQL has to be doubled. The new @IDKeyholder parameter defaults to 0, so existing
                // callers that do not pass it insert 0. That matches the value version 3 gave to
                // existing rows.
                String CommandText = String.Format(@"ALTER PROCEDURE mechanicalKeys.CreateMechanicalKey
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
        INSERT INTO {0} (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder)
       VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder);", DatabaseUtils.GetDBTableName("MechanicalKeys"));
                // This first ALTER's outcome is not checked; Wait only blocks until it finishes. A
                // thrown failure still reaches the catch and gives false.
                DatabaseUtils.ExecuteNonQuery(connection, CommandText).Wait();

                // The update sets every descriptive column plus IDKeyHolder on the row matched by
                // installation, system and ID. IDMechanicalPosition is neither a parameter nor
                // changed.
                CommandText = String.Format(@"ALTER PROCEDURE mechanicalKeys.UpdateMechanicalKeyByID
        @IDInstallation int,
       @IDSystem int,
       @ID int,
       @Name char(50), 
       @Marking char(25),
       @AlternativeMarking char(25),   
       @Notes Text,
       @CreationPlace tinyint,
       @Lost bit = 0,
       @Broken Bit = 0,
        @IDKeyholder int = 0
    AS     
        SET NOCOUNT ON;
        UPDATE {0} SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace, Lost = @Lost, 
        Broken = @Broken, IDKeyHolder = @IDKeyHolder WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);", DatabaseUtils.GetDBTableName("MechanicalKeys"));
                // Only this second command's boolean decides the method's result.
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
