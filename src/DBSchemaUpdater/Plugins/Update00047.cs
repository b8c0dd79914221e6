/*
 * Replaces the body of the mechanicalPositions.CreateMechanicalPosition stored procedure. After
 * the change it takes three extra int parameters and stores them in the PublicID1, PublicID2 and
 * PublicID3 columns of dbo.MechanicalPositions. ApplyUpdate checks the connection and runs the
 * single ALTER PROCEDURE command, blocking until it finishes. Any failure, from an unready
 * connection to an exception while executing, is returned as false rather than propagated.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update47 alters the procedure for insert into mechanical position to support the public IDs
    /// </summary>
    public class Update00047 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The input is the runtime type's full name, so renaming the class or moving
                    // it to another namespace changes what GuidUtils.Create receives.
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
                return "Alter stored procedure create mechanical position";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 47;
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
            // MemberwiseClone makes a shallow copy. Both cached fields are value types, so the
            // copy keeps anything already computed, and later changes to either instance do not
            // reach the other.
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
                // Returning before the query is built means nothing is sent over a connection that
                // is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE replaces the whole definition, so every existing parameter has
                // to be restated here. The three PublicID parameters have no default, so any EXEC
                // of this procedure that leaves one out is rejected by SQL Server.
                var query = "ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n" +
                            "   @IDInstallation int,\r\n" +
                            "   @IDSystem int,\r\n" +
                            "   @ID int,\r\n" +
                            "   @Name char(50), \r\n" +
                            "   @Marking char(25),\r\n" +
                            "   @AlternativeMarking char(25),\r\n" +
                            "   @HasMechanicalKeys bit,\r\n" +
                            "   @Notes Text,\r\n" +
                            "   @CreationPlace tinyint,\r\n" +
                            "    @PublicID1 int,\r\n" +
                            "    @PublicID2 int,\r\n" +
                            "    @PublicID3 int\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, CreationPlace, Deleted, \r\n" +
                            "        Pickmarked, PublicID1, PublicID2, PublicID3)\r\n" +
                            "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, 0, 0, @PublicID1, @PublicID2, @PublicID3);\r\n" +
                            "END;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread until the command completes. If the task faults,
                // Wait throws an AggregateException, which the catch below turns into false.
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Every exception is swallowed here, so the caller learns only that the update did
                // not apply, not why.
                return false;
            }
        }
    }
}
