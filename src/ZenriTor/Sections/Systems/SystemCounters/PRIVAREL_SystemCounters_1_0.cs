/*
 * Holds the per-system counters record, an installation and system ID followed by thirteen "next
 * value" integers, and serializes it through the owning PRIVAREL object's SectionStream. Write and
 * Read call the base class first. They then ask CanReadorWriteMoreFields about tag 1000 and, if
 * allowed, move all fifteen integers in declaration order. The class only stores and transfers the
 * counters: no code here advances them, checks them for overflow, or compares them to existing
 * records.
 */
namespace ZenriTor.Sections.Systems.SystemCounters
{
    public class PRIVAREL_SystemCounters_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_SystemCounters_1_0(PRIVAREL privarel)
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

        /// <summary>
        /// The NextID counters run through NextIDCKey; each is a plain integer that callers must
        /// advance themselves.
        /// </summary>
        public int NextIDMechanicalPosition
        {
            get;
            set;
        }

        public int NextIDMechanicalKey
        {
            get;
            set;
        }

        public int NextIDCylinder
        {
            get;
            set;
        }

        public int NextIDKeyGroup
        {
            get;
            set;
        }

        public int NextIDElectronicKey
        {
            get;
            set;
        }

        public int NextIDRemotePD
        {
            get;
            set;
        }

        public int NextIDLocalPD
        {
            get;
            set;
        }

        public int NextIDCKey
        {
            get;
            set;
        }

        /// <summary>
        /// The two hardware-group counters sit between the ID counters and the security UID
        /// counters, the same position they take in Clear, Write and Read.
        /// </summary>
        public int NextKeyGroupHwGroup
        {
            get;
            set;
        }

        public int NextCylinderHwGroup
        {
            get;
            set;
        }

        public int NextCKeySecurityUID
        {
            get;
            set;
        }

        public int NextMasterCKeySecurityUID
        {
            get;
            set;
        }

        public int NextSubMasterCKeySecurityUID
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets all fifteen integers to 0. The blank lines group them as on the stream: two owner
        /// IDs, eight NextID counters, two hardware-group counters, three security UID counters.
        /// </summary>
        public void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;

            this.NextIDMechanicalPosition = 0;
            this.NextIDMechanicalKey = 0;
            this.NextIDCylinder = 0;
            this.NextIDKeyGroup = 0;
            this.NextIDElectronicKey = 0;
            this.NextIDRemotePD = 0;
            this.NextIDLocalPD = 0;
            this.NextIDCKey = 0;

            this.NextKeyGroupHwGroup = 0;
            this.NextCylinderHwGroup = 0;

            this.NextCKeySecurityUID = 0;
            this.NextMasterCKeySecurityUID = 0;
            this.NextSubMasterCKeySecurityUID = 0;
        }

        /// <summary>
        /// Every field is a WriteInteger call, fifteen in all, in the order Clear lists them;
        /// reordering any two silently swaps those counters when read back.
        /// </summary>
        public override void Write(int version)
        {
            base.Write(version);

            // A rejected version leaves only the base portion on the stream.
            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDMechanicalPosition);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDMechanicalKey);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDCylinder);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDKeyGroup);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDElectronicKey);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDRemotePD);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDLocalPD);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextIDCKey);

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextKeyGroupHwGroup);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextCylinderHwGroup);

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextCKeySecurityUID);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextMasterCKeySecurityUID);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.NextSubMasterCKeySecurityUID);
        }

        /// <summary>
        /// Reads the fifteen integers back in Write's order; because all share one type, a mismatch
        /// here would not fail, it would just assign counters to the wrong properties.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
            {
                // Early exit: PostRead runs and every counter keeps the value it had before the
                // call.
                this.PostRead();

                return;
            }

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);

            this.NextIDMechanicalPosition = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDMechanicalKey = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDCylinder = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDKeyGroup = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDElectronicKey = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDRemotePD = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDLocalPD = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextIDCKey = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);

            this.NextKeyGroupHwGroup = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextCylinderHwGroup = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);

            this.NextCKeySecurityUID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextMasterCKeySecurityUID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.NextSubMasterCKeySecurityUID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
        }

        /// <summary>
        /// Empty; nothing is recomputed from the counters after reading.
        /// </summary>
        public override void PostRead()
        {
        }
        #endregion
    }
}
