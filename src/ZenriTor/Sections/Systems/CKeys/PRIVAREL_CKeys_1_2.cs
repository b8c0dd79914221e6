/*
 * Adds CatalogNr on top of the 1.1 key record. Each method runs the 1.1 and 1.0 steps first, so
 * CatalogNr follows ForCLIQConnect in the stream and is handled only when the version passes 1002.
 */
using DesktopLibrary;

namespace ZenriTor.Sections.Systems.CKeys
{
    public class PRIVAREL_CKeys_1_2 : PRIVAREL_CKeys_1_1
    {
        public PRIVAREL_CKeys_1_2(PRIVAREL privarel) : base(privarel)
        {
        }

        public string CatalogNr { get; set; }

        public override void Clear()
        {
            base.Clear();
            CatalogNr = null;
        }
        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1002))
                return;

            PRIVAREL.WriteText(PRIVAREL.SectionStream, CatalogNr);
        }

        public override void Read(int version)
        {
            base.Read(version);

            // When the 1002 check fails, CatalogNr is not touched.
            if (!CanReadorWriteMoreFields(version, 1002))
                return;

            CatalogNr = PRIVAREL.ReadText(PRIVAREL.SectionStream);
        }
    }

}
