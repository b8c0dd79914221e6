namespace ZenriTor.Sections.Systems.SystemIDCard
{
    public class PRIVAREL_SystemIDCard_1_1 : PRIVAREL_SystemIDCard_1_0
    {

        public PRIVAREL_SystemIDCard_1_1(PRIVAREL privarel) :
            base(privarel)
        {
        }
        public int CardVersion { get; set; }

        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, CardVersion, true);
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1001))
            {
                PostRead();
                return;
            }

            CardVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream, true);
        }


    }
}
