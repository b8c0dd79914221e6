/*
 * Schema update plugin for version 34 that redefines the [cylinders].[CreateCylinder] stored
 * procedure so that every cylinder row it inserts gets Deleted = 0. The ID and ReleaseDateTime
 * getters compute their value on first read and cache it in a private field. ApplyUpdate first
 * checks that the connection is ready. It then runs the ALTER PROCEDURE text through
 * ExecuteNonQuery and blocks until it finishes; any exception becomes a false result.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using static DBSchemaUpdaterCommon.DatabaseUtils;

namespace DBSchemaUpdater.Plugins
{
   public class Update00034: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
#pragma warning disable
        /// <summary>
        /// Cached ID; default(Guid) marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Built from the type's full name string and GuidUtils.DnsNamespace, so the
                    // value depends only on the class name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Sert Deleted to false in the [cylinders].[CreateCylinder] stored procedure "; } }
        public override int SchemaVersion { get { return 34; } }
        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) means the field has not been set yet, so the first read fills
                // it.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 21);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// A shallow copy, so the copy carries whatever cached ID and release date are already set.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }
#pragma warning restore
        public override bool ApplyUpdate(Object connection)
        {
         try
         {
            // Returns false without touching the database when the connection cannot take a
            // command.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               {
               return false;
               }
               // The procedure writes to dbo.Cylinders and passes a literal 0 for Deleted, so
               // callers cannot set it; every parameter except the three IDs has a default.
               string sqlCommand = string.Format(@"ALTER PROCEDURE [cylinders].[CreateCylinder]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100) = null, 
   @SecondName varchar(50) = null, 
   @Marking char(25) = null,
   @AlternativeMarking char(25) = null,
   @Color varchar(30) = null,
   @Locktype varchar(30) = null,
   @Notes Text = null,
   @CreationPlace tinyint = 0,
   @InstalledStatus tinyint = 0,
   @Location varchar(50) = null,
   @Broken bit = 0,
   @SideTypeA tinyint = 0,
   @SideTypeB tinyint = 0,
   @LengthA char(20) = null,
   @LengthB char(20) = null
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes,
       CreationPlace, InstalledStatus, Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0)
END;");
               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
               // Wait blocks until the command finishes, and Result is the success flag from
               // ExecuteNonQuery; an exception surfacing here lands in the catch and yields false.
               task.Wait();
               return task.Result;
            }
            catch { return false; } 
         }
   }
}
