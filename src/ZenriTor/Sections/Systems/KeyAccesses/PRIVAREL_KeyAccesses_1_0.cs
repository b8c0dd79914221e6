/*
 * Holds one key-access record and moves it to and from the section stream of the PRIVAREL object
 * passed to the constructor. Write and Read each handle the base class portion first. They then
 * ask CanReadorWriteMoreFields whether the version allows the fields tagged 1000 and, if so,
 * process six properties in one fixed order. That order is the on-stream layout, so the two
 * methods must list the fields identically or every later value lands in the wrong property.
 */
namespace ZenriTor.Sections.Systems.KeyAccesses
{
    public class PRIVAREL_KeyAccesses_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_KeyAccesses_1_0(PRIVAREL privarel)
            : base(privarel)
        {
        }
        #endregion

        #region Public Properties
        public int IDInstallation
        {
            get;
            set;
        }

        public int IDSystem
        {
            get;
            set;
        }

        public byte KeyType
        {
            get;
            set;
        }

        public int IDKey
        {
            get;
            set;
        }

        /// <summary>
        /// Raw byte block rather than text; Clear sets it to null, not to an empty array, and a
        /// full Read replaces it with whatever ReadBytes returns.
        /// </summary>
        public byte[] Accesses
        {
            get;
            set;
        }

        public int ParentID
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Resets every property to its default. It touches neither the stream nor the base class,
        /// and neither Write nor Read calls it, so a caller wanting a blank record before reading
        /// must call it first.
        /// </summary>
        public void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;

            this.KeyType = 0;
            this.IDKey = 0;
            this.Accesses = null;
            this.ParentID = 0;
        }

        public override void Write(int version)
        {
            base.Write(version);

            // When the gate rejects the version, only the base portion is written and the six
            // fields below are left out of the stream.
            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.KeyType);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDKey);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Accesses);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ParentID);
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                // PostRead runs only on this early exit; the full path below finishes without
                // calling it.
                this.PostRead();

                return;
            }

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.KeyType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.IDKey = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Accesses = this.PRIVAREL.ReadBytes(this.PRIVAREL.SectionStream);
            this.ParentID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
        }

        public override void PostRead()
        {
        }
        #endregion
    }
}
