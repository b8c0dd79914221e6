/*
 * Extends the 1.0 reseller record with ResellerNumber. That field is written and read after all
 * 1.0 fields, and only when the version passes the 1001 threshold.
 */
using DesktopLibrary;

namespace ZenriTor.Sections.Reseller
{
    public class PRIVAREL_Reseller_1_1 : PRIVAREL_Reseller_1_0
    {
        public PRIVAREL_Reseller_1_1(PRIVAREL privarel) : base(privarel)
        {
        }

        public string ResellerNumber { get; set; }

        public override void Clear()
        { 
            base.Clear();

            ResellerNumber = null;
        }
        public override void Write(int version)
        {
            base.Write(version);

            // The base call has already written the 1.0 fields, so ResellerNumber always lands at
            // the end of the record.
            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            PRIVAREL.WriteText(PRIVAREL.SectionStream, ResellerNumber);
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1001))
            {
                PostRead();
                return;
            }

            ResellerNumber = PRIVAREL.ReadText(PRIVAREL.SectionStream);
        }

        public override void PostRead()
        {
        }
    }

}
