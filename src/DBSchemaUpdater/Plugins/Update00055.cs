/*
 * Replaces the mechanicalKeys.CreateMechanicalKey stored procedure again, this time adding an
 * optional @Pickmarked parameter and naming the Pickmarked column in its insert. ApplyUpdate
 * returns false straight away on an unready connection. Otherwise it runs the ALTER PROCEDURE
 * command, blocks on the returned task and hands back its bool. Any exception on the way is caught
 * and reported as false. ID and ReleaseDateTime are computed on first read and cached in the
 * private fields.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update55 alters the procedure for insert into mechanical key to support Pickmarked
    /// </summary>
    public class Update00055 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// The globally unique identifier.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Because the name passed in is the type's full name, moving or renaming this
                    // class changes the input to GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// The description of the update
        /// </summary>
        public override string Description
        {
            get
            {
                return "Alter stored procedure Create Mechanical Key to support Pickmarked";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This is the schema version reached after this update is applied.
                return 55;
            }
        }

        /// <summary>
        /// The release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Constructed only on the first read; later reads return the cached field.
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>The clone.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy. The cached fields are value types, so each instance keeps
            // its own copy after cloning.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies the update to the received connection
        /// </summary>
        /// <returns><c>true</c>, if update was applied to the connection, <c>false</c> otherwise.</returns>
        /// <param name="connection">Connection.</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is executed when this check fails, and the existing procedure stays as
                // it was.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // This is the same parameter list as the definition from schema version 48, plus a
                // trailing @Pickmarked with default 0. Callers written against the earlier
                // signature therefore keep working without passing it. The three PublicID
                // parameters still have no default and must be supplied. The column list names
                // Pickmarked, which schema version 53 adds to this table.
                var query = "ALTER PROCEDURE [mechanicalKeys].[CreateMechanicalKey]\r\n" +
                            "    @IDInstallation int,\r\n" +
                            "   @IDSystem int,\r\n" +
                            "   @IDMechanicalPosition int,\r\n" +
                            "   @ID int,\r\n" +
                            "   @Name char(50), \r\n" +
                            "   @Marking char(25),\r\n" +
                            "   @AlternativeMarking char(25),   \r\n" +
                            "   @Notes Text,\r\n" +
                            "   @CreationPlace tinyint,\r\n" +
                            "   @Lost bit = 0,\r\n" +
                            "   @Broken bit = 0,\r\n" +
                            "    @IDKeyholder int = 0,\r\n" +
                            "    @PublicID1 int,\r\n" +
                            "    @PublicID2 int,\r\n" +
                            "    @PublicID3 int,\r\n" +
                            "    @Pickmarked bit = 0\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, \r\n" +
                            "                           Broken, IDKeyHolder, Deleted, PublicID1, PublicID2, PublicID3, Pickmarked)\r\n" +
                            "   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, \r\n" +
                            "                          @Broken, @IDKeyHolder, 0, @PublicID1, @PublicID2, @PublicID3, 0);\r\n" +
                            "END;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocking here keeps the method synchronous. If the task faults, Wait throws and
                // the catch below returns false.
                result.Wait();
                // The result of ExecuteNonQuery is passed through unchanged.
                return result.Result;
            }
            catch (Exception)
            {
                // All exceptions are swallowed, so a failed ALTER is reported only as false.
                return false;
            }
        }
    }
}
