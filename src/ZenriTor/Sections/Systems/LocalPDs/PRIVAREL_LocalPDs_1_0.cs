/*
 * Holds one local PD record and serializes it through the owning PRIVAREL object's SectionStream.
 * Write and Read call the base class first and then, if CanReadorWriteMoreFields accepts the
 * version for tag 1000, handle eleven properties in a fixed order. SetupInfo_DateTime is a plain
 * DateTime, so it is wrapped into a nullable only for the writer call. Read has no PostRead call
 * on any path.
 */
using System;

namespace ZenriTor.Sections.Systems.LocalPDs
{
    public class PRIVAREL_LocalPDs_1_0 : PRIVAREL_SectionDataBase
    {
        #region Constructors
        public PRIVAREL_LocalPDs_1_0(PRIVAREL privarel)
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

        public string Notes
        {
            get;
            set;
        }

        public byte LocalPDType
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }

        public byte Lockings
        {
            get;
            set;
        }

        public bool SetupInfo_Setup
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable. Clear sets it to default(DateTime), which is DateTime.MinValue, and a full
        /// Read stores whatever ReadDateTime returns, so it never lacks a value.
        /// </summary>
        public DateTime SetupInfo_DateTime
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Resets all eleven properties in memory; strings become null and the setup date becomes
        /// default(DateTime).
        /// </summary>
        public void Clear()
        {
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.ID = 0;
            this.Name = null;
            this.Notes = null;
            this.LocalPDType = 0;
            this.Deleted = false;
            this.Lockings = 0;
            this.SetupInfo_Setup = false;
            this.SetupInfo_DateTime = new DateTime();
            this.Label = null;
        }

        /// <summary>
        /// Layout on the stream: three integers, two texts, a byte, a bool, a byte, a bool, a date,
        /// then a text. Read below must follow the same sequence.
        /// </summary>
        public override void Write(int version)
        {
            base.Write(version);

            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDInstallation);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.IDSystem);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, this.ID);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Name);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Notes);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.LocalPDType);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.Deleted);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, this.Lockings);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, this.SetupInfo_Setup);
            // WriteDateTime takes a DateTime?, so the value is wrapped here; the wrapped value
            // always has HasValue true.
            this.PRIVAREL.WriteDateTime(this.PRIVAREL.SectionStream, new DateTime?(this.SetupInfo_DateTime));
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, this.Label);
        }

        /// <summary>
        /// Reads the same eleven fields in the order Write produced them.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            // When the gate fails, the method returns right after base.Read with no PostRead call,
            // and the properties keep their earlier values.
            if (!this.CanReadorWriteMoreFields(version, 1000))
                return;

            this.IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.IDSystem = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream);
            this.Name = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.Notes = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
            this.LocalPDType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.Deleted = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            this.Lockings = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream);
            this.SetupInfo_Setup = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream);
            // ReadDateTime yields a plain DateTime, so it is assigned directly without the
            // wrapping that Write needs.
            this.SetupInfo_DateTime = this.PRIVAREL.ReadDateTime(this.PRIVAREL.SectionStream);
            this.Label = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream);
        }
        #endregion
    }
}
