using System;

namespace ZenriTor.Sections.Systems
{
    public class PRIVAREL_Systems_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_Systems_1_0(PRIVAREL privarel) :
            base(privarel)
        {
            Clear();
            Image = Array.Empty<byte>();
        }
        public int IDInstallation { get; set; }
        public int ID { get; set; }
        public string SystemNo { get; set; }
        public string Project { get; set; }
        public byte SystemType { get; set; }
        public bool InUse { get; set; }
        public int InUseBy { get; set; }
        public DateTime InUseSince { get; set; }
        public byte[] Image { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public byte CreationInfo_ProgramType { get; set; }
        public string CreationInfo_Username { get; set; }
        public DateTime CreationInfo_DateTime { get; set; }
        public byte UpdatingInfo_ProgramType { get; set; }
        public string UpdatingInfo_Username { get; set; }
        public DateTime UpdatingInfo_DateTime { get; set; }
        public int UpdatingInfo_Version { get; set; }
        public byte ImportingInfo_ProgramType { get; set; }
        public string ImportingInfo_Username { get; set; }
        public DateTime ImportingInfo_DateTime { get; set; }
        public string Notes { get; set; }
        public string PrivateNotes { get; set; }
        public int Lockings { get; set; }
        public string ExportingInfo_CMX_Username { get; set; }
        public DateTime ExportingInfo_CMX_DateTime { get; set; }
        public int ExportingInfo_CMX_Version { get; set; }
        public int BrandingCode { get; set; }
        public int? IDCustomer { get; set; }
        public int DCS_ID { get; set; }
        public string DCS_DeploymentEnvironment { get; set; }
        public string ActivationCodeRandomPart { get; set; }
        public bool PendingChangesToDCS { get; set; }
        public int MaxNumberOfCLIQGoCylinders { get; set; }
        public string SystemTimeZone { get; set; }
        public byte KeyAccessesMode { get; set; }
        public byte SystemCylinderType { get; set; }
        public int InUseByInstallation { get; set; }
        public int RecordVersion { get; set; }
        public int IDInstallationInControl { get; set; }
        public bool Deleted { get; set; }
        public byte ExportingInfo_CMX_Status { get; set; }
        public int ExportingInfo_CMX_ResultCode { get; set; }
        public int IDInstallationCreated { get; set; }
        public void Clear()
        {
            IDInstallation = 0;
            ID = 0;
            SystemNo = null;
            Project = null;
            SystemType = 0;
            InUse = false;
            InUseBy = 0;
            InUseSince = new DateTime(1800, 1, 1);
            Image = null;
            Address1 = null;
            Address2 = null;
            City = null;
            ZipCode = null;
            State = null;
            Country = null;
            CreationInfo_ProgramType = 0;
            CreationInfo_Username = null;
            CreationInfo_DateTime = new DateTime();
            UpdatingInfo_ProgramType = 0;
            UpdatingInfo_Username = null;
            UpdatingInfo_DateTime = new DateTime(1800, 1, 1);
            UpdatingInfo_Version = 0;
            ImportingInfo_ProgramType = 0;
            ImportingInfo_Username = null;
            ImportingInfo_DateTime = new DateTime(1800, 1, 1);
            Notes = null;
            PrivateNotes = null;
            Lockings = 0;
            ExportingInfo_CMX_Username = null;
            ExportingInfo_CMX_DateTime = new DateTime(1800, 1, 1);
            ExportingInfo_CMX_Version = 0;
            BrandingCode = 0;
            IDCustomer = 0;
            DCS_ID = 0;
            DCS_DeploymentEnvironment = null;
            ActivationCodeRandomPart = null;
            PendingChangesToDCS = false;
            MaxNumberOfCLIQGoCylinders = 0;
            SystemTimeZone = null;
            KeyAccessesMode = 0;
            SystemCylinderType = 0;
            InUseByInstallation = 0;
            RecordVersion = 0;
            IDInstallationInControl = 0;
            Deleted = false;
            ExportingInfo_CMX_Status = 0;
            ExportingInfo_CMX_ResultCode = 0;
            IDInstallationCreated = 0;

        }

        public override void Write(int version)
        {

            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation, true);

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID, true);

            PRIVAREL.WriteText(PRIVAREL.SectionStream, SystemNo, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Project, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, SystemType, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, InUse, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, InUseBy, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, InUseSince, true);
            PRIVAREL.WriteImage(PRIVAREL.SectionStream, Image, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Address1, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Address2, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, City, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ZipCode, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, State, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Country, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, CreationInfo_ProgramType, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, CreationInfo_Username, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, CreationInfo_DateTime, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, UpdatingInfo_ProgramType, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, UpdatingInfo_Username, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, UpdatingInfo_DateTime, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, UpdatingInfo_Version, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ImportingInfo_ProgramType, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ImportingInfo_Username, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ImportingInfo_DateTime, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, PrivateNotes, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, Lockings, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ExportingInfo_CMX_Username, true);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ExportingInfo_CMX_DateTime, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ExportingInfo_CMX_Version, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, BrandingCode, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDCustomer == null ? 0 : (int)IDCustomer, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, DCS_ID, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, DCS_DeploymentEnvironment, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ActivationCodeRandomPart, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, PendingChangesToDCS, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, MaxNumberOfCLIQGoCylinders, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, SystemTimeZone, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, KeyAccessesMode, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, SystemCylinderType, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, InUseByInstallation, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallationInControl, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, ExportingInfo_CMX_Status, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ExportingInfo_CMX_ResultCode, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallationCreated, true);
        }

        public override void Read(int version)
        {

            base.Read(version);
            if (!CanReadorWriteMoreFields(version, 1000))
            {
                PostRead();
                return;
            }

            IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            SystemNo = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Project = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            SystemType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            InUse = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            InUseBy = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            InUseSince = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            int iLen = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            Image = iLen == 0 ? null : PRIVAREL.ReadBytes(PRIVAREL.SectionStream, iLen, true);
            Address1 = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Address2 = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            City = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ZipCode = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            State = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Country = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            CreationInfo_ProgramType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            CreationInfo_Username = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            CreationInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            UpdatingInfo_ProgramType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            UpdatingInfo_Username = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            UpdatingInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            UpdatingInfo_Version = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ImportingInfo_ProgramType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ImportingInfo_Username = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ImportingInfo_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            PrivateNotes = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Lockings = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            ExportingInfo_CMX_Username = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ExportingInfo_CMX_DateTime = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream, true);
            ExportingInfo_CMX_Version = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            BrandingCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDCustomer = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            DCS_ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            DCS_DeploymentEnvironment = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            ActivationCodeRandomPart = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            PendingChangesToDCS = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            MaxNumberOfCLIQGoCylinders = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            SystemTimeZone = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            KeyAccessesMode = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            SystemCylinderType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            InUseByInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDInstallationInControl = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            ExportingInfo_CMX_Status = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            ExportingInfo_CMX_ResultCode = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDInstallationCreated = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

        }


        public override void PostRead()
        {
        }
    }
}
