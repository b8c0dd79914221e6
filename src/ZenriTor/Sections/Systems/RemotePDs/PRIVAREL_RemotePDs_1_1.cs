/*
 * Extends the remote PD record with one text, CatalogNr. It is appended after every 1.0 field and
 * gated by tag 1001 instead of 1000, so the 1.0 layout stays unchanged and the new field is read
 * or written only when CanReadorWriteMoreFields accepts that tag.
 */
namespace ZenriTor.Sections.Systems.RemotePDs
{
    public class PRIVAREL_RemotePDs_1_1 : PRIVAREL_RemotePDs_1_0
    {
        #region Constructors
        public PRIVAREL_RemotePDs_1_1(PRIVAREL privarel)
            : base(privarel)
        {
        }
        #endregion

        #region Public Properties
        public string CatalogNr
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Clears all inherited properties through the base first, then CatalogNr.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            this.CatalogNr = null;
        }

        public override void Write(int version)
        {
            // The base section and the whole 1.0 block are written first, so CatalogNr always ends
            // the record.
            base.Write(version);

            if (!this.CanReadorWriteMoreFields(version, 1001))
                return;

            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.CatalogNr);
        }

        public override void Read(int version)
        {
            base.Read(version);

            // If the base Read already hit its 1000 gate, PostRead has run once from there by
            // virtual dispatch before this check.
            if (!this.CanReadorWriteMoreFields(version, 1001))
            {
                this.PostRead();

                return;
            }

            this.CatalogNr = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
        }

        public override void PostRead()
        {
        }
        #endregion
    }
}
