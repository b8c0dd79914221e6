/*
 * Extends the 1_0 record with four flags, which are added after the 1_0 block only when
 * CanReadorWriteMoreFields accepts the version for threshold 1001. Clear, Write and Read each call
 * the 1_0 layer first, so the 1_0 fields are cleared, written and read before these four.
 */
namespace ZenriTor.Sections.ElectronicProducts
{
    public class PRIVAREL_ElectronicProducts_1_1 : PRIVAREL_ElectronicProducts_1_0
    {
        protected PRIVAREL_ElectronicProducts_1_1(PRIVAREL privarel)
            : base(privarel)
        {
        }

        public bool ForCLIQConnect { get; set; }
        public bool Features_UseShortTimeSequenceLock { get; set; }
        public bool Features_RequireOnlineOpen { get; set; }
        public bool Features_OnlineOpenOverrideCredentials { get; set; }

        /// <summary>
        /// Clears the inherited properties first, then resets the four flags to false.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            ForCLIQConnect = false;
            Features_UseShortTimeSequenceLock = false;
            Features_RequireOnlineOpen = false;
            Features_OnlineOpenOverrideCredentials = false;
        }

        /// <summary>
        /// The 1001 gate is checked on its own after base.Write returns, independently of whether
        /// the 1000 block was written.
        /// </summary>
        public override void Write(int version)
        {
            base.Write(version);

            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, ForCLIQConnect, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_UseShortTimeSequenceLock, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_RequireOnlineOpen, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_OnlineOpenOverrideCredentials, true);
        }

        /// <summary>
        /// Reads the flags in the order Write emits them. When the 1001 check fails they keep their
        /// previous values, which are false after Clear.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1001))
                return;

            ForCLIQConnect = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_UseShortTimeSequenceLock = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_RequireOnlineOpen = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_OnlineOpenOverrideCredentials = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
        }
    }
}
