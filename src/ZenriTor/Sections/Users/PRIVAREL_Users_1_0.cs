using System;

namespace ZenriTor.Sections.Users
{
    public class PRIVAREL_Users_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_Users_1_0(PRIVAREL privarel) :
            base(privarel)
        {
        }

        public Guid Guid { get; set; }
        public int IDInstallation { get; set; }
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Titulation { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Suffix { get; set; }
        public byte UserType { get; set; }
        public byte[] UserImage { get; set; }
        public byte[] ContactInformation { get; set; }
        public bool Active { get; set; }
        public bool LoggedIn { get; set; }
        public string Notes { get; set; }
        public string UserLanguage { get; set; }
        public int RecordVersion { get; set; }
        public int IDKey { get; set; }
        public bool Deleted { get; set; }
        public bool HasReadEULA { get; set; }

        public void Clear()
        {
            Guid = new Guid();
            ID = 0;
            IDInstallation = 0;
            UserName = null;
            Titulation = null;
            FirstName = null;
            MiddleName = null;
            Surname = null;
            Suffix = null;
            UserType = 0;
            UserImage = null;
            ContactInformation = null;
            Active = false;
            LoggedIn = false;
            Notes = null;
            UserLanguage = null;
            RecordVersion = 0;
            IDKey = 0;
            Deleted = false;
            HasReadEULA = false;

        }

        public override void Write(int version)
        {

            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString(), true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, this.IDInstallation, true);

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID, true);

            PRIVAREL.WriteText(PRIVAREL.SectionStream, UserName, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Titulation, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, FirstName, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, MiddleName, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Surname, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Suffix, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, UserType, true);
            PRIVAREL.WriteImage(PRIVAREL.SectionStream, UserImage, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ContactInformation, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Active, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, LoggedIn, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Notes, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, UserLanguage, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDKey, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, Deleted, true);
            PRIVAREL.WriteBool(PRIVAREL.SectionStream, HasReadEULA, true);
         }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1000))
            {
                PostRead();
                return;
            }

            Guid = new Guid(PRIVAREL.ReadText(PRIVAREL.SectionStream, true));
            IDInstallation = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);

            UserName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Titulation = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            FirstName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            MiddleName = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Surname = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            Suffix = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            UserType = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);

            int iLen = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            UserImage = iLen == 0 ? null : PRIVAREL.ReadBytes(PRIVAREL.SectionStream, iLen, true);

            ContactInformation = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);
            Active = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            LoggedIn = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            Notes = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            UserLanguage = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDKey = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            Deleted = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
            HasReadEULA = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);

        }


        public override void PostRead()
        {
        }
    }
}
