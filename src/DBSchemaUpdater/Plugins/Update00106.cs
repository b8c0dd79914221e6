/*
 * Redefines the procedure that inserts one electronic-key row so the insert also fills the two
 * programming columns added by step 105. Callers that omit the new parameters get the same values
 * as the column defaults. The connection check, execution and failure handling follow the same
 * path as the other plugins.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00106 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The full type name is the only per-class input to this calculation. The
                // namespace argument is the same in every plugin here.
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit stored procedure [electronicKeys].[CreateElectronicKEy] to add ProgrammedMode and PropgrammedDateTime fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 106;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 25);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies every field as it stands at the time of the call, including
            // fields declared in the base class. Reference-typed fields end up shared between the
            // original and the copy.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The column list and the VALUES list are positional and must stay the same length
                // and order. The body names ProgrammingInfo_Mode and ProgrammingInfo_DateTime, so
                // it needs step 105 to have added them first. Example: a call that omits both
                // parameters inserts Mode 1 and the same date literal as the column default.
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
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00'
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime)
END;");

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
