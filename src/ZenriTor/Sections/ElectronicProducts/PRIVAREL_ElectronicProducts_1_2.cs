/*
 * Last layer of the chain: adds a pairing-mode setting and one flag, gated through CheckVersion at
 * threshold 1002, and its public constructor lets outside code create it, unlike the two earlier
 * layers.
 */
using OnlineSOs.Enumerations.ElectronicProducts;

namespace ZenriTor.Sections.ElectronicProducts
{
    public class PRIVAREL_ElectronicProducts_1_2 : PRIVAREL_ElectronicProducts_1_1
    {
        public PRIVAREL_ElectronicProducts_1_2(PRIVAREL privarel)
            : base(privarel)
        {
        }

        /// <summary>
        /// Declared before Features_KeyTimeResetAtEveryPOR but streamed after it, so here the
        /// declaration order does not match the stream layout.
        /// </summary>
        public PairingMode Features_PairingMode { get; set; }
        public bool Features_KeyTimeResetAtEveryPOR { get; set; }

        public override void Clear()
        {
            base.Clear();

            // Reset to a named member rather than left at default(PairingMode).
            Features_PairingMode = PairingMode.SoftwareDriven;
            Features_KeyTimeResetAtEveryPOR = false;
        }

        public override void Write(int version)
        {
            base.Write(version);

            if (CheckVersion(version))
            {
                this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_KeyTimeResetAtEveryPOR, true);
                // The enum goes to the stream as a single byte through WriteByte.
                this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, (byte)Features_PairingMode, true);
            }
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (CheckVersion(version))
            {
                Features_KeyTimeResetAtEveryPOR = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
                // The byte is cast straight back to PairingMode, and the cast accepts any byte,
                // including values with no named member.
                Features_PairingMode = (PairingMode)this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            }
        }

        /// <summary>
        /// Keeps the 1002 threshold in one place so Write and Read check the same value.
        /// </summary>
        private bool CheckVersion(int version)
        {
            return (CanReadorWriteMoreFields(version, 1002));
        }
    }
}
