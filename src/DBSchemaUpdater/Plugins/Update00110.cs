/*
 * Redefines the procedure that rewrites one electronic-key row so it writes the serial-number
 * column from step 108 alongside the programming mode and date columns. After this step, the
 * insert and update procedures take the same three programming parameters with the same defaults.
 * ApplyUpdate checks the connection, runs the single statement, blocks for its result and reports
 * any failure as false.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00110 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The argument comes from GetType(), so an instance of a subclass would pass its
                // own type name rather than Update00110's.
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit stored procedure [electronicKeys].[UpdateElectronicKeyByID] to add ProgrammingInfo_SerialNumber fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 110;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 26);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Every SET target is assigned on each call, so a caller that omits
                // @ProgrammingInfo_SerialNumber resets a stored serial such as 42 to 0. The WHERE
                // clause needs all three key parts. A key with no matching row updates nothing and
                // raises no error.
                string queryString =
                    String.Format(@"ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @ElectronicKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0
AS     
    SET NOCOUNT ON;
    UPDATE dbo.ElectronicKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        ElectronicKeyType = @ElectronicKeyType,         
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber 
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");

                // The task's bool is returned as is, so what counts as success is decided inside
                // DatabaseUtils.ExecuteNonQuery.
                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Forwarded to the base class so the applied flag and timestamp live in one place,
        /// whichever reference type is used.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            set { base.Applied = value; }
            get { return base.Applied; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            set { base.AppliedDateTime = value; }
            get { return base.AppliedDateTime; }
        }

    }
}
