/*
 * Defines schema update 97, which redefines the stored procedure [cylinders].[CreateCylinder] so
 * that its INSERT into dbo.Cylinders fills PublicID1 to PublicID3 and Lockings. The identity and
 * metadata properties tell the updater which version this is and whether it has run. ApplyUpdate
 * checks the connection, sends one ALTER PROCEDURE batch and blocks until it completes. The result
 * is reported only as a bool, and no exception leaves ApplyUpdate.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;
using Optional;
using Optional.Unsafe;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Plugins
{
    public class Update00097 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Explicit interface members forward to the base class, so code holding the plugin as
        /// IDatabaseUpdatePlugin sees the same Applied state as code holding the base type.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // An unset _Guid means the value is not yet computed; the first read derives it
                // from the runtime type's full name through GuidUtils.Create and caches it.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update of the storedProcedure [cylinders].[CreateCylinder]"; }
        }

        public override int SchemaVersion
        {
            get { return 97; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 25);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy carries the cached values and base-class fields as
        /// they stand at the moment of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returning false here skips the command without throwing, so the caller gets the
                // same result as for a failed execution.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already. The $ prefixes hold no
                // placeholders, so the text is sent as written. Callers may omit defaulted
                // parameters (text ones become NULL, numeric ones 0, Lockings 16), but
                // @IDInstallation, @IDSystem, @ID and @PublicID1 to @PublicID3 have no default and
                // must always be passed. Deleted is inserted as a literal 0, so a new cylinder
                // never starts out deleted.
                string schema = $"ALTER PROCEDURE [cylinders].[CreateCylinder]\r\n" +
                    $"   @IDInstallation int,\r\n" +
                    $"   @IDSystem int,\r\n" +
                    $"   @ID int,\r\n" +
                    $"   @Name varchar(100) = null, \r\n" +
                    $"   @SecondName varchar(50) = null, \r\n" +
                    $"   @Marking char(25) = null,\r\n" +
                    $"   @AlternativeMarking char(25) = null,\r\n" +
                    $"   @Color varchar(30) = null,\r\n" +
                    $"   @Locktype varchar(30) = null,\r\n" +
                    $"   @Notes Text = null,\r\n" +
                    $"   @CreationPlace tinyint = 0,\r\n" +
                    $"   @InstalledStatus tinyint = 0,\r\n" +
                    $"   @Location varchar(50) = null,\r\n" +
                    $"   @Broken bit = 0,\r\n" +
                    $"   @SideTypeA tinyint = 0,\r\n" +
                    $"   @SideTypeB tinyint = 0,\r\n" +
                    $"   @LengthA char(20) = null,\r\n" +
                    $"   @LengthB char(20) = null,\r\n" +
                    $"    @PublicID1 int,\r\n" +
                    $"    @PublicID2 int,\r\n" +
                    $"    @PublicID3 int,\r\n" +
                    $"    @Pickmarked bit = 0,\r\n" +
                    $"    @Lockings tinyint = 16\r\n" +
                    $"AS\r\n" +
                    $"BEGIN\r\n" +
                    $"   SET NOCOUNT ON;\r\n" +
                    $"   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes,\r\n" +
                    $"       CreationPlace, InstalledStatus, Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, PublicID1, PublicID2, PublicID3, Pickmarked, Lockings)\r\n" +
                    $"   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n" +
                    $"       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @PublicID1, @PublicID2, @PublicID3, 0, @Lockings);\r\n" +
                    $"END;";

                // Wait blocks the calling thread until the batch finishes; a fault inside the task
                // surfaces as an AggregateException, which the catch turns into false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, schema);
                task.Wait();

                // The bool from DatabaseUtils.ExecuteNonQuery is passed through unchanged.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
