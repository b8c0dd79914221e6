/*
 * Replaces the cylinders.CreateCylinder stored procedure so that each new dbo.Cylinders row also
 * gets the three PublicID values passed by the caller. ApplyUpdate checks that the connection can
 * run a command, builds the full ALTER PROCEDURE text and executes it through DatabaseUtils. It
 * then waits for the task and returns its bool. Failures at any step come back as false. The ID
 * and ReleaseDateTime properties compute their values once and cache them in the two private
 * fields.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update49 alters the procedure for insert into cylinder to support the public IDs
    /// </summary>
    public class Update00049 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The seed is the runtime type's full name. Renaming or moving the class
                    // therefore changes the input that GuidUtils.Create receives.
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
                return "Alter stored procedure create cylinder";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This update takes the schema to version 49.
                return 49;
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
                    // A fixed constant, stored on the first read so that later reads skip the
                    // construction.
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
            // Both fields copied by MemberwiseClone are value types, so the clone and the original
            // never share cached state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies the update to the received connection
        /// </summary>
        /// <returns><c>true</c>, if update was applied to the connection, <c>false</c> otherwise.</returns>
        /// <param name="connection">Connection.</param>
        public override bool ApplyUpdate(object connection)
        {
            // The try also covers the readiness check, so an exception thrown there is reported as
            // false too.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The parameter list is restated in full because ALTER PROCEDURE replaces the
                // previous definition. Only @IDInstallation, @IDSystem, @ID and the three PublicID
                // parameters lack defaults, so callers must always pass those six. Example: an
                // EXEC that passes just those six inserts a row where Name, SecondName, Marking,
                // Color, Location and the lengths are NULL. CreationPlace, InstalledStatus, Broken
                // and both side types are 0, and Deleted gets the literal 0.
                var query = "ALTER PROCEDURE [cylinders].[CreateCylinder]\r\n" +
                            "   @IDInstallation int,\r\n" +
                            "   @IDSystem int,\r\n" +
                            "   @ID int,\r\n" +
                            "   @Name varchar(100) = null, \r\n" +
                            "   @SecondName varchar(50) = null, \r\n" +
                            "   @Marking char(25) = null,\r\n" +
                            "   @AlternativeMarking char(25) = null,\r\n" +
                            "   @Color varchar(30) = null,\r\n" +
                            "   @Locktype varchar(30) = null,\r\n" +
                            "   @Notes Text = null,\r\n" +
                            "   @CreationPlace tinyint = 0,\r\n" +
                            "   @InstalledStatus tinyint = 0,\r\n" +
                            "   @Location varchar(50) = null,\r\n" +
                            "   @Broken bit = 0,\r\n" +
                            "   @SideTypeA tinyint = 0,\r\n" +
                            "   @SideTypeB tinyint = 0,\r\n" +
                            "   @LengthA char(20) = null,\r\n" +
                            "   @LengthB char(20) = null,\r\n" +
                            "    @PublicID1 int,\r\n" +
                            "    @PublicID2 int,\r\n" +
                            "    @PublicID3 int\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes,\r\n" +
                            "       CreationPlace, InstalledStatus, Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, PublicID1, PublicID2, PublicID3)\r\n" +
                            "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n" +
                            "       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @PublicID1, @PublicID2, @PublicID3);\r\n" +
                            "END;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait turns the asynchronous command into a blocking call. A faulted task throws
                // here and lands in the catch below.
                result.Wait();
                // The bool produced by ExecuteNonQuery is returned unchanged as the outcome of the
                // update.
                return result.Result;
            }
            catch (Exception)
            {
                // Every exception becomes false, so the caller cannot tell a SQL error apart from
                // any other failure.
                return false;
            }
        }
    }
}
