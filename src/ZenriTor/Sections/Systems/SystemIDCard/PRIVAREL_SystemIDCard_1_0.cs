namespace ZenriTor.Sections.Systems.SystemIDCard
{
    public class PRIVAREL_SystemIDCard_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_SystemIDCard_1_0(PRIVAREL privarel) :
            base(privarel)
        {
        }
        public string IDCard { get; set; }
        public byte IDCardStatus { get; set; }
        public int NextIDCardPINCodePosition { get; set; }
        public int IDCardPINCodeListID { get; set; }
        public byte[] PINCodes { get; set; }

        public void Clear()
        {
            PINCodes = null;
        }

        public override void Write(int version)
        {

            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            PRIVAREL.WriteText(PRIVAREL.SectionStream, IDCard, true);
            PRIVAREL.WriteByte(PRIVAREL.SectionStream, IDCardStatus, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, NextIDCardPINCodePosition, true);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, IDCardPINCodeListID, true);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, PINCodes, true);

        }

        public override void Read(int version)
        {

            base.Read(version);
            if (!CanReadorWriteMoreFields(version, 1000))
            {
                PostRead();
                return;
            }

            IDCard = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
            IDCardStatus = PRIVAREL.ReadByte(PRIVAREL.SectionStream, true);
            NextIDCardPINCodePosition = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            IDCardPINCodeListID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
            PINCodes = PRIVAREL.ReadBytes(PRIVAREL.SectionStream, true);

        }


        public override void PostRead()
        {
        }



    }
}
