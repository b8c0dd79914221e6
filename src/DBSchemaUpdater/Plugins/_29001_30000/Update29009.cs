/*
 * Redefines the stored procedure remotePDs.CreateRemotePD as schema version 29009 so that it also
 * accepts an @ExternalId value and writes it into the new RemotePDs row. ApplyUpdate sends the
 * whole ALTER PROCEDURE text to the connection in one call and returns that call's result flag.
 * Clone makes a shallow copy. The explicit Applied and AppliedDateTime members forward to the base
 * class properties.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public const string AlterCreateRemotePdProcedure = @"
ALTER PROCEDURE [remotePDs].[CreateRemotePD]
    @NewRemotePDID int = 0,
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @Name nvarchar(100) ='',
    @Marking nchar(25) = '',
    @Label nchar(25) = '',
    @Notes nvarchar(max) = '',
    @RemotePDType tinyint = 0,
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = '',
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @ProgrammingInfo_MACAddress char(12) = '',
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_AlternativeFCodesUsed Bit = 0,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS     
BEGIN
    SET NOCOUNT ON;

    INSERT INTO RemotePDs (ID, IDInstallation, IDSystem, Name, Marking, Label, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, RecordVersion,
 ExternalId)
    VALUES (@NewRemotePDID, @IDInstallation, @IDSystem, @Name, @Marking, @Label, @Notes, @RemotePDType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @RecordVersion,
 @ExternalId)
        
        SELECT * FROM RemotePDs WHERE (ID = @NewRemotePDID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion
        {
            get { return 29009; }
        }

        public override string Description
        {
            get { return "Add ExternalId to Create RemotePDs Procedure"; }
        }

        public override bool ApplyUpdate(object connection)
        {
            // The text is sent as its own batch because SQL Server requires ALTER PROCEDURE to be
            // the first statement in a batch.
            var updateResult = DatabaseUtils.ExecuteNonQuery(connection, AlterCreateRemotePdProcedure);
            return updateResult.Result;
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29009).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 10, 01);

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
    }
}
