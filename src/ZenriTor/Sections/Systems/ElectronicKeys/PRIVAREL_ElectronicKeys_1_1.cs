/*
 * Adds a ForCLIQConnect flag to the 1_0 electronic key section. It is stored as a bool after the
 * base fields when CanReadorWriteMoreFields allows the version with 1001, and Clear resets it to
 * false after the base reset.
 */
using OnlineSOs;

using OnlineSOUtils.Logging;

namespace ZenriTor.Sections.Systems.ElectronicKeys
{
    public class PRIVAREL_ElectronicKeys_1_1 : PRIVAREL_ElectronicKeys_1_0
    {
        public PRIVAREL_ElectronicKeys_1_1(PRIVAREL privarel) : base(privarel)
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
            // When the check fails, this level writes nothing, so the stream carries no flag.
            if (CanReadorWriteMoreFields(version, 1001)==false)
                return;

            PRIVAREL.WriteBool(PRIVAREL.SectionStream, ForCLIQConnect, true);
        }
        public override void Read(int version)
        {
            base.Read(version);
            // When skipped, the flag keeps its prior value, which is false if Clear ran.
            if (CanReadorWriteMoreFields(version, 1001)==false)
            {
                return;
            }

            ForCLIQConnect = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
        }

    }
}
