/*
 * Holds one audit entry: the installation, system, user and operation ids, a processing time,
 * user, system and client text, and a byte payload. Write and Read run the base step first. Then,
 * if CanReadorWriteMoreFields accepts the version against 1000, they move the ten values through
 * the PRIVAREL section stream in the same order.
 */
using System;
using DesktopLibrary;

namespace ZenriTor.Sections.Systems.AuditOperations
{
    public class PRIVAREL_AuditOperations_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_AuditOperations_1_0(PRIVAREL privarel) : base(privarel)
        {
        }

        public int ID { get; set; }

        public int IDInstallation { get; set; }

        public int IDSystem { get; set; }

        public int IDUser { get; set; }

        public int IDOperation { get; set; }

        public DateTime ProcessDate { get; set; }

        public string Username { get; set; }

        public string SystemNo { get; set; }

        public string ClientIPAddress { get; set; }

        public byte[] AuditData { get; set; }

        public void Clear()
        {
            ID = 0;
            IDInstallation = 0;
            IDSystem = 0;
            IDUser = 0;
            IDOperation = 0;
            // ProcessDate is not nullable, so Clear resets it to DateTime.MinValue rather than
            // null.
            ProcessDate = DateTime.MinValue;
            Username = null;
            SystemNo = null;
            ClientIPAddress = null;
            AuditData = null;
        }

        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDInstallation);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDSystem);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDUser);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDOperation);
            PRIVAREL.WriteDateTime(PRIVAREL.SectionStream, ProcessDate);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Username);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, SystemNo);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ClientIPAddress);
            // The payload goes through WriteBytes and comes back through ReadBytes, so it stays
            // binary instead of passing through the text helpers.
            PRIVAREL.WriteBytes(PRIVAREL.SectionStream, AuditData);
        }

        public override void Read(int version)
        {
            base.Read(version);

            // When the check fails Read returns at once, and every property keeps the value it
            // held before the call.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDSystem = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDUser = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            IDOperation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            // ReadDateTime is paired with WriteDateTime at this position; the text fields after it
            // line up only while both sides use the matching date helper.
            ProcessDate = PRIVAREL.ReadDateTime(PRIVAREL.SectionStream);
            Username = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            SystemNo = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            ClientIPAddress = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            AuditData = PRIVAREL.ReadBytes(PRIVAREL.SectionStream);
        }
    }
}
