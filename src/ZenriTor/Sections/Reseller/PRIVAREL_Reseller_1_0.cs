/*
 * Holds one reseller record and moves it through the PRIVAREL section stream in a fixed field
 * order, guarded by the 1000 version threshold. Clear is virtual and the other methods are
 * overrides, so PRIVAREL_Reseller_1_1 can call each of them first and then append its own field.
 * This layout is therefore the start of the 1.1 record.
 */
using System;
using DesktopLibrary;

namespace ZenriTor.Sections.Reseller
{
    public class PRIVAREL_Reseller_1_0 : PRIVAREL_SectionDataBase
    {
        public PRIVAREL_Reseller_1_0(PRIVAREL privarel) : base(privarel)
        {
        }

        public int ID { get; set; }

        public string ResellerID { get; set; }

        public string DisplayName { get; set; }

        public string ActivationCode { get; set; }

        public string Email { get; set; }

        public string MobilePhone { get; set; }

        public string PrefixPhone { get; set; }

        public int RecordVersion { get; set; }

        public Guid Guid { get; set; }

        /// <summary>
        /// Virtual so a derived class can call this and then reset its own added properties.
        /// </summary>
        public virtual void Clear()
        {
            ID = 0;
            ResellerID = null;
            DisplayName = null;
            ActivationCode = null;
            Email = null;
            MobilePhone = null;
            PrefixPhone = null;
            RecordVersion = 0;
            Guid = new Guid();
        }
        public override void Write(int version)
        {
            base.Write(version);

            // On failure this returns without writing; a derived Write then makes its own check
            // against a higher threshold.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            // Seven text values sit between ID and RecordVersion. Each is handed to WriteText as
            // it stands, null included, and Read assigns them back in this same order.
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, ID);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ResellerID);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, DisplayName);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, ActivationCode);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Email);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, MobilePhone);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, PrefixPhone);
            PRIVAREL.WriteInteger(PRIVAREL.SectionStream, RecordVersion);
            PRIVAREL.WriteText(PRIVAREL.SectionStream, Guid.ToString());
        }

        public override void Read(int version)
        {
            base.Read(version);

            if (!CanReadorWriteMoreFields(version, 1000))
            {
                // PostRead is virtual, so this call reaches the most derived override; for a
                // PRIVAREL_Reseller_1_1 instance that is its own PostRead.
                PostRead();
                return;
            }

            ID = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            ResellerID = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            DisplayName = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            ActivationCode = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            Email = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            MobilePhone = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            PrefixPhone = PRIVAREL.ReadText(PRIVAREL.SectionStream);
            RecordVersion = PRIVAREL.ReadInteger(PRIVAREL.SectionStream);
            // Parsing the Guid text comes last, so a bad value throws after all other properties
            // have been assigned.
            Guid = new Guid (PRIVAREL.ReadText(PRIVAREL.SectionStream));
        }

        public override void PostRead()
        {
        }
    }

}
