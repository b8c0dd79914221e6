/*
 * Redefines the stored procedure that rewrites one electronic-key row, matched on installation,
 * system and ID. The body sets names, markings, notes, type, flags, the two identity columns and
 * Lockings. The class uses the same plugin shape as its neighbours: a lazily cached ID and release
 * value, a fixed SchemaVersion, and an ApplyUpdate that returns true only when the helper reports
 * success.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00104 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Update of the storedProcedure [electronicKeys].[UpdateElectronicKeyByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // The plugins shown here carry numbers 103 to 110, one each. This one sits between
                // the key-group step and the first table-column step.
                return 104;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the value as unset, so the constant is built once and
                // then served from the field.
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

                // @Lockings defaults to 16, so a call that omits it writes 16 into the row rather
                // than keeping the stored value. Marking and AlternativeMarking are char(25), so
                // shorter values are stored padded with spaces.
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
    @Lockings tinyint = 16   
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
        Lockings = @Lockings
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");

                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Both interface members forward to the base class, so a value written through
        /// IDatabaseUpdatePlugin is the one read through a DatabaseUpdatePluginBase reference.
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
