/*
 * Builds on 1_1 by appending CatalogNr after the ForCLIQConnect flag, gated on 1002 instead of
 * 1001, so the flag and the catalog number are each kept or skipped by their own version check.
 * Each override calls its base first, so fields are written and read in inheritance order.
 */
using OnlineSOs;

using OnlineSOUtils.Logging;

namespace ZenriTor.Sections.Systems.ElectronicKeys
{
    public class PRIVAREL_ElectronicKeys_1_2 : PRIVAREL_ElectronicKeys_1_1
    {
        public PRIVAREL_ElectronicKeys_1_2(PRIVAREL privarel) : base(privarel)
        {
        }
        public string CatalogNr { get; set; }

        public override void Clear()
        {
            base.Clear();
            CatalogNr = "";
        }

        public override void Write(int version)
        {
            base.Write(version);
            if (CanReadorWriteMoreFields(version, 1002)==false)
                return;

            PRIVAREL.WriteText(PRIVAREL.SectionStream, CatalogNr, true);
        }
        public override void Read(int version)
        {
            base.Read(version);
            // If skipped, CatalogNr keeps its earlier value, an empty string after Clear.
            if (CanReadorWriteMoreFields(version, 1002)==false)
            {
                return;
            }

            CatalogNr = PRIVAREL.ReadText(PRIVAREL.SectionStream, true);
        }

    }
}
