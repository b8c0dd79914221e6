namespace ZenriTor.Sections.Users
{
    public class PRIVAREL_Users_1_1 : PRIVAREL_Users_1_0
    {

        public PRIVAREL_Users_1_1(PRIVAREL privarel) :
            base(privarel)
        {
        }

        public bool StopProcessing { get; set; }

        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            PRIVAREL.WriteBool(PRIVAREL.SectionStream, StopProcessing, true);
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1001))
            {
                PostRead();
                return;
            }

            StopProcessing = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
        }

        
    }
}
