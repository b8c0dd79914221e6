/*
 * Redefines the procedure that inserts one electronic-key row so the insert also fills the
 * serial-number column added by step 108, on top of the programming mode and date columns. The
 * parameter has a default, so calls built for the step 106 procedure still bind. Execution,
 * waiting and error handling match the other plugins.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00109 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Edit stored procedure [electronicKeys].[CreateElectronicKEy] to add Programming_SerialNumber fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 109;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once on first read, then served from the field for the life of the instance.
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 26);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            // Returns the copy typed as the interface. The cast cannot fail because this class
            // implements IDatabaseUpdatePlugin.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without touching the database when DatabaseUtils reports the
                // connection cannot take a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The column list and the VALUES list now each hold 21 entries and must stay
                // paired by position. The body needs all three programming columns, from steps 105
                // and 108, to exist. Example: a call with only the 17 parameters that lack
                // defaults inserts Lockings 16, Mode 1, the date literal and serial 0.
                string queryString =
                    String.Format(@"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
    @IDKeyGroup int,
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
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber)
END;");

                // Any exception from formatting, execution or the wait ends in the catch, which
                // returns false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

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
