/*
 * Replaces the cylinders.CreateCylinder stored procedure with a version that also accepts an
 * optional @Pickmarked parameter and names the Pickmarked column in its insert. ApplyUpdate checks
 * the connection and executes the single ALTER PROCEDURE command. It waits synchronously for the
 * task and returns its bool, converting any exception into false. The identity and release value
 * are computed on first read and cached in the two private fields. Description and SchemaVersion
 * return constants.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update56 alters the procedure for insert into cylinder to support Pickmarked
    /// </summary>
    public class Update00056 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The runtime type's full name is the input, so renaming or moving the class
                    // changes what GuidUtils.Create receives.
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
                return "Alter stored procedure Create Cylinder to support Pickmarked";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This is the version the schema reaches when this update succeeds.
                return 56;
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
                    // The release value is a constant, created on the first read and then served
                    // from the field.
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
            // MemberwiseClone gives a shallow copy. Both fields are value types, so cached values
            // are duplicated rather than shared.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies the update to the received connection
        /// </summary>
        /// <returns><c>true</c>, if update was applied to the connection, <c>false</c> otherwise.</returns>
        /// <param name="connection">Connection.</param>
        public override bool ApplyUpdate(object connection)
        {
            // The readiness check sits inside the try, so an exception from it is also reported as
            // false.
            try
            {
                // When the connection is not ready, the method returns false before any SQL is
                // built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // This matches the definition from schema version 49 with a trailing @Pickmarked
                // that defaults to 0, so existing callers that do not pass it still work.
                // @IDInstallation, @IDSystem, @ID and the three PublicID parameters remain the
                // only ones without defaults and must always be supplied. The column list names
                // Pickmarked, which schema version 54 adds to dbo.Cylinders. Deleted still
                // receives the literal 0.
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
                            "    @PublicID3 int,\r\n" +
                            "    @Pickmarked bit = 0\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes,\r\n" +
                            "       CreationPlace, InstalledStatus, Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, PublicID1, PublicID2, PublicID3, Pickmarked)\r\n" +
                            "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n" +
                            "       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @PublicID1, @PublicID2, @PublicID3, 0);\r\n" +
                            "END;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the command finishes. A faulted task throws an
                // AggregateException here, which the catch handles.
                result.Wait();
                // The bool from ExecuteNonQuery becomes the result of the update.
                return result.Result;
            }
            catch (Exception)
            {
                // Any exception ends up as false, and the exception detail is discarded.
                return false;
            }
        }
    }
}
