/*
 * Rewrites the cylinder update stored procedure so that it also sets the Pickmarked column,
 * alongside the existing cylinder fields. The descriptive properties identify the step as schema
 * version 58 and cache their computed values in the two private fields. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE text and waits for its bool result, turning any exception
 * into false. The applied flag and its time live in the base class and are exposed again through
 * explicit interface members.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00058 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is derived once from the DNS namespace value and this type's full
                    // name, then cached, so repeated reads and copies made afterwards agree.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter stored procedure Update Cylinders to support Pickmarked"; }
        }

        public override int SchemaVersion
        {
            get { return 58; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is created lazily on first read and then returned from the
                // field.
                if (_ReleaseDateTime == default(DateTime))
                { _ReleaseDateTime = new DateTime(2014, 7, 23); }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// The copy is shallow, which is enough because every field is a value type.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

               // Every column parameter after the three IDs has a default of null or 0, and the
               // UPDATE assigns all of them unconditionally. A call that passes only the IDs and
               // @Pickmarked = 1 therefore sets Pickmarked to 1 but also sets Name, Color,
               // Location and the other nullable columns to null. It also resets Broken,
               // InstalledStatus, SideTypeA, SideTypeB and Deleted to 0. To keep a value, the
               // caller must pass it again.
               var query = "ALTER PROCEDURE [cylinders].[UpdateCylinderByID]\r\n   -- Add the parameters for the stored procedure here\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100) = null, \r\n   @SecondName varchar(50) = null, \r\n   @Marking char(25) = null,\r\n   @AlternativeMarking char(25) = null,\r\n   @Color varchar(30) = null,\r\n   @Locktype varchar(30) = null,\r\n   @Notes Text = null,\r\n   @CreationPlace tinyint = 0,\r\n   @InstalledStatus tinyint = 0,\r\n   @Location varchar(50) = null,\r\n   @Broken bit = 0,\r\n   @SideTypeA tinyint = 0,\r\n   @SideTypeB tinyint = 0,\r\n   @LengthA varchar(20) = null,\r\n   @LengthB varchar(20) = null,\r\n    @Deleted bit = 0,\r\n    @Pickmarked bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Cylinders SET \r\n      Name = @Name, \r\n      SecondName = @SecondName,\r\n      Marking = @Marking, \r\n      AlternativeMarking = @AlternativeMarking, \r\n      Color = @Color, \r\n      Locktype = @Locktype,\r\n      Notes = @Notes, \r\n      CreationPlace = @CreationPlace,\r\n      InstalledStatus = @InstalledStatus,\r\n      Location = @Location,\r\n      Broken = @Broken,\r\n      SideTypeA = @SideTypeA,\r\n      SideTypeB = @SideTypeB,\r\n      LengthA = @LengthA,\r\n      LengthB = @LengthB,\r\n        Deleted = @Deleted,\r\n        Pickmarked = @Pickmarked\r\n       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                // The call blocks on the task so that the plugin reports a definite bool to its
                // caller.
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        #region IDatabaseUpdatePlugin Members

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        /// <summary>
        /// This forwards to base.AppliedDateTime, so both access paths read and write the same
        /// timestamp.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        #endregion
    }
}
