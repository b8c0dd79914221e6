/*
 * Holds one mechanical-position record and serializes it through the owning PRIVAREL object's
 * SectionStream. Write and Read start with the base class. If CanReadorWriteMoreFields allows tag
 * 1000 for the given version, they then handle fifteen properties whose stream order mixes texts,
 * flags and numbers. Clear resets the values in memory only, and PostRead is an empty hook that
 * Read calls only when the version gate stops it early. Any change to the field list has to be
 * mirrored in Write, Read and Clear.
 */
namespace ZenriTor.Sections.Systems.MechanicalPositions
{
    public class PRIVAREL_MechanicalPositions_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_MechanicalPositions_1_0(PRIVAREL privarel)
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

        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Marking
        {
            get;
            set;
        }

        public string AlternativeMarking
        {
            get;
            set;
        }

        public bool HasMechanicalKeys
        {
            get;
            set;
        }

        public string Notes
        {
            get;
            set;
        }

        public byte CreationPlace
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }

        public bool HasKeyGroups
        {
            get;
            set;
        }

        public byte Lockings
        {
            get;
            set;
        }

        public int IDAux
        {
            get;
            set;
        }

        /// <summary>
        /// Stored and serialized only; this class never increments it or checks it against existing
        /// markings.
        /// </summary>
        public int NextMechanicalKeyMarking
        {
            get;
            set;
        }

        public int RecordVersion
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets numbers and bytes to 0, flags to false and all four strings to null; the stream and
        /// base class are untouched.
        /// </summary>
        public void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.ID = 0;
            this.Name = null;
            this.Marking = null;
            this.AlternativeMarking = null;
            this.HasMechanicalKeys = false;
            this.Notes = null;
            this.CreationPlace = 0;
            this.Deleted = false;
            this.HasKeyGroups = false;
            this.Lockings = 0;
            this.IDAux = 0;
            this.NextMechanicalKeyMarking = 0;
            this.RecordVersion = 0;
        }

        /// <summary>
        /// Layout on the stream: three integers, three texts, a bool, a text, a byte, two bools, a
        /// byte, then three integers. Read must consume the same sequence.
        /// </summary>
        public override void Write(int version)
        {
            base.Write(version);

            // A rejected version writes only the base portion.
            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ID);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Name);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Marking);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.AlternativeMarking);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.HasMechanicalKeys);
            // Notes follows HasMechanicalKeys instead of sitting with the other texts; Read
            // repeats this interleaving, and moving it in one method only would misalign every
            // later field.
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Notes);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.CreationPlace);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.Deleted);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.HasKeyGroups);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.Lockings);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDAux);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextMechanicalKeyMarking);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.RecordVersion);
        }

        /// <summary>
        /// Restores the fifteen properties in Write's order; on a full read PostRead is not called.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                // Early exit: PostRead runs and the 1.0 properties keep their previous values.
                this.PostRead();

                return;
            }

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Name = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Marking = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.AlternativeMarking = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.HasMechanicalKeys = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.Notes = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.CreationPlace = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.Deleted = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.HasKeyGroups = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.Lockings = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.IDAux = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextMechanicalKeyMarking = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.RecordVersion = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
        }

        /// <summary>
        /// Empty; no values are derived after reading.
        /// </summary>
        public override void PostRead()
        {
        }
        #endregion
    }
}
