/*
 * Extends the 1.0 key record with the ForCLIQConnect flag. It is written and read as one bool
 * after all 1.0 fields when the version passes the 1001 threshold.
 */
using OnlineMisc;
using OnlineSOs;
using DesktopLibrary;

namespace ZenriTor.Sections.Systems.CKeys
{
    public class PRIVAREL_CKeys_1_1 : PRIVAREL_CKeys_1_0
    {
        public PRIVAREL_CKeys_1_1(PRIVAREL privarel) : base(privarel)
        {
        }

        public bool ForCLIQConnect { get; set; }

        public override void Clear()
        {
            base.Clear();
            ForCLIQConnect = false;
        }
        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            PRIVAREL.WriteBool(PRIVAREL.SectionStream, ForCLIQConnect);
        }

        public override void Read(int version)
        {
            base.Read(version);

            // When the 1001 check fails, ForCLIQConnect is left as it was before the call.
            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            ForCLIQConnect = PRIVAREL.ReadBool(PRIVAREL.SectionStream);
        }
    }

}
