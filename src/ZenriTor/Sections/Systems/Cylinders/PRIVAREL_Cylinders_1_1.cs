/*
 * Extends the 1_0 cylinder section with a CatalogNr text field. The field is serialized after all
 * base fields, and only when CanReadorWriteMoreFields accepts the version against 1001, so Read
 * and Write must keep the same field order on PRIVAREL.SectionStream.
 */
using OnlineSOs;
using Strings;

using OnlineSOUtils.Logging;

namespace ZenriTor.Sections.Systems.Cylinders
{
    public class PRIVAREL_Cylinders_1_1 : PRIVAREL_Cylinders_1_0
    {
        public PRIVAREL_Cylinders_1_1(PRIVAREL privarel) : base(privarel)
        {
        }
        public string CatalogNr { get; set; }
        public override void Clear()
        {
            CatalogNr = "";
        }

        public override void Write(int version)
        {
            // Base fields are written first so the stream layout matches the order in which Read
            // consumes them.
            base.Write(version);
            // For versions the check rejects, PostRead runs and no catalog number is written.
            if (CanReadorWriteMoreFields(version, 1001)==false)
            {
                PostRead();
                return;
            }

            PRIVAREL.WriteText(PRIVAREL.SectionStream, CatalogNr, true);
        }
        public override void Read(int version)
        {
            base.Read(version);
            if (CanReadorWriteMoreFields(version, 1001)==false)
            {
                return;
            }

            // Mirrors the write in the same position, after base.Read has consumed the base
            // fields.
            CatalogNr = PRIVAREL.ReadTextNull(PRIVAREL.SectionStream, true);
        }

        public override void PostRead()
        {
        }
    }
}
