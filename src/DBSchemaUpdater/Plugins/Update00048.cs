/*
 * Replaces the mechanicalKeys.CreateMechanicalKey stored procedure so that new MechanicalKeys rows
 * receive three public ID values supplied by the caller. ApplyUpdate first checks the connection,
 * then runs one ALTER PROCEDURE command and blocks for its bool result. An unready connection or
 * any exception yields false. ID and ReleaseDateTime are computed on their first read and kept in
 * the two private fields. Description and SchemaVersion return constants.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update48 alters the procedure for insert into mechanical key to support the public IDs
    /// </summary>
    public class Update00048 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Each plugin class passes its own type name, so the inputs to
                    // GuidUtils.Create differ from class to class without any stored value.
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
                return "Alter stored procedure create mechanical key";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This is the schema version reached once this update has been applied.
                return 48;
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
                    // Built on the first read and kept in the field, so later reads return the
                    // same value.
                    _ReleaseDateTime = new DateTime(2014, 7, 22);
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
            // This is a shallow copy. The two cached fields are value types, so the clone holds
            // its own copies of whatever was already computed.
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
                // No command is executed if the readiness check fails. The method returns false
                // with the procedure left unchanged.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The old parameter list is restated in full because ALTER PROCEDURE discards the
                // previous definition. @Lost, @Broken and @IDKeyholder default to 0, so callers
                // may omit them. The three PublicID parameters have no default and must always be
                // passed. The insert writes the literal 0 to Deleted. Schema version 55 later
                // replaces this same procedure again to add Pickmarked.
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
                            "    @PublicID3 int\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder, \r\n" +
                            "        Deleted, PublicID1, PublicID2, PublicID3)\r\n" +
                            "   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder, \r\n" +
                            "        0, @PublicID1, @PublicID2, @PublicID3);\r\n" +
                            "END;";


                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocking here keeps ApplyUpdate synchronous. A faulted task makes Wait throw,
                // and the exception ends up in the catch.
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Every exception, including the AggregateException from Wait, is turned into a
                // plain false with no detail kept.
                return false;
            }
        }
    }
}
