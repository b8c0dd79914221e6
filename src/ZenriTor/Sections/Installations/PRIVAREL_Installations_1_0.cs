/*
 * Holds one installation record as plain properties and moves it to and from the PRIVAREL section
 * stream. Write and Read first let the base class handle its part. They stop there unless
 * CanReadorWriteMoreFields accepts the requested version against 1000; otherwise they process the
 * eleven fields in one fixed order. Clear puts every property back to its default so the instance
 * can be refilled.
 */
using System;
using DesktopLibrary;

namespace ZenriTor.Sections.Installations
{
    public class PRIVAREL_Installations_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_Installations_1_0(PRIVAREL privarel) : base(privarel)
        {
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public byte InstallationType { get; set; }

        public byte AACompanyCode { get; set; }

        public bool IsMaster { get; set; }

        public int IDReseller { get; set; }

        public bool Active { get; set; }

        public int RecordVersion { get; set; }

        public int RKeyHWGroup { get; set; }

        public Guid Guid { get; set; }

        public void Clear()
        {
            ID = 0;
            Name = null;
            Notes = null;
            InstallationType = 0;
            AACompanyCode = 0;
            IsMaster = false;
            IDReseller = 0;
            Active = false;
            RecordVersion = 0;
            RKeyHWGroup = 0;
            Guid = new Guid();
    }

        public override void Write(int version)
        {
            base.Write(version);

            // When this check fails nothing of this layer is written, and Read makes the same
            // check so both sides agree on where the record ends.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            // The sequence from here to the Guid is the record layout. Read consumes the same
            // types in the same order, so a change made in only one method shifts every later
            // value onto the wrong position.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Name);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, InstallationType);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, AACompanyCode);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, IsMaster);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDReseller);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Active);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RKeyHWGroup);
            // The Guid is written in its default text form, which is what the Guid(string)
            // constructor in Read parses.
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString());
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1000))
            {
                // PostRead still runs on this short path, so a derived override gets its hook even
                // when no fields were read.
                PostRead();
                return;
            }

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            Name = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            InstallationType = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            AACompanyCode = PRIVAREL.ReadByte(PRIVAREL.SectionStream);
            IsMaster = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
            IDReseller = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            Active = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            RKeyHWGroup = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            // The Guid(string) constructor throws on null or badly formatted text. A damaged field
            // stops the read here, after the earlier properties have already been assigned.
            Guid = new Guid(PRIVAREL.ReadText(PRIVAREL.SectionStream));
        }

        public override void PostRead()
        {
        }
    }

}
