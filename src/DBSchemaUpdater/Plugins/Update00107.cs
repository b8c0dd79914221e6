/*
 * Redefines the procedure that rewrites one electronic-key row so that it writes the two
 * programming columns from step 105 alongside the earlier fields. Both new parameters have
 * defaults, so calls that pass only the older parameters still bind. The check, execute, wait and
 * catch path is the same as in the other plugins.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00107 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit stored procedure [electronicKeys].[UpdateElectronicKeyByID] to add ProgrammedMode and PropgrammedDateTime fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 107;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release value is set once per instance on first read. A clone made after
                // that read carries it over.
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 25);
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

                // The UPDATE sets the programming columns unconditionally, so omitting a parameter
                // writes its default rather than leaving the stored value. For example, a row with
                // ProgrammingInfo_Mode 3 updated without @ProgrammingInfo_Mode ends with 1. SET
                // NOCOUNT ON stops the per-statement row-count messages.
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
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00'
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
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime 
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");

                // ExecuteNonQuery returns a task, but ApplyUpdate is synchronous, so it blocks
                // here and hands back the task's bool.
                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Explicit implementation keeps these members off the public surface of Update00107. They
        /// are reachable only through an IDatabaseUpdatePlugin reference, and both forward to the
        /// base class.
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
