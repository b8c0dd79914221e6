/*
 * Carries a single opaque byte block, SecureData, through the section stream. Write and Read first
 * handle the base portion. If CanReadorWriteMoreFields allows tag 1000, they then move that one
 * block; nothing here inspects or changes its contents.
 */
namespace ZenriTor.Sections.Systems.SecureSystemInfo
{
    public class PRIVAREL_CLIQSecureSystemInfo_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_CLIQSecureSystemInfo_1_0(PRIVAREL privarel)
            : base(privarel)
        {
        }
        #endregion

        #region Public Properties
        public byte[] SecureData
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        public void Clear()
        {
            // Leaves null, not an empty array, so a Write after Clear hands null to the writer.
            this.SecureData = null;
        }

        public override void Write(int version)
        {
            base.Write(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.SecureData);

        }

        public override void Read(int version)
        {
            base.Read(version);

            // On this early exit PostRead runs and SecureData keeps its previous value.
            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                this.PostRead();

                return;
            }

            this.SecureData = this.PRIVAREL.ReadBytes(this.PRIVAREL.SectionStream);
        }

        public override void PostRead()
        {
        }
        #endregion
    }
}
