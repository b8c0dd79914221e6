/*
 * Caches the positions of fifteen key-group columns so readers can fetch values by index. Each int
 * starts at -1, meaning not yet looked up. One of the two GenerateFieldIndexes overloads, chosen
 * by the retriever interface the caller holds, asks for every column by name and stores the
 * result. Both overloads request the same fifteen columns in the same order, so a column added to
 * one belongs in the other as well.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class KeyGroupsFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        /// <summary>
        /// Here -1 means the position has not been looked up yet, and IsInitialized relies on that
        /// value for IDInstallation.
        /// </summary>
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int IDMechanicalPosition = -1;
        public int ID = -1;
        public int Name = -1;
        public int Notes = -1;
        public int Deleted = -1;
        public int KeyGroupType = -1;
        public int KeyGroupTypeApplied = -1;
        public int CLIQIdentity_Group = -1;
        public int CLIQIdentity_ID = -1;
        public int Counters_NextElectronicKeyCLIQIdentityID = -1;
        public int NextElectronicKeyHwUID = -1;
        public int Lockings = -1;
        public int RecordVersion = -1;

        /// <summary>
        /// This is true once IDInstallation holds anything but -1. If the retriever itself returns
        /// -1 for that column, the indexer still reads as not initialized.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            IDMechanicalPosition = data.GetFieldIndex("IDMechanicalPosition");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Notes = data.GetFieldIndex("Notes");
            KeyGroupType = data.GetFieldIndex("KeyGroupType");
            KeyGroupTypeApplied = data.GetFieldIndex("KeyGroupTypeApplied");
            CLIQIdentity_Group = data.GetFieldIndex("CLIQIdentity_Group");
            CLIQIdentity_ID = data.GetFieldIndex("CLIQIdentity_ID");
            Deleted = data.GetFieldIndex("Deleted");
            Counters_NextElectronicKeyCLIQIdentityID = data.GetFieldIndex("Counters_NextElectronicKeyCLIQIdentityID");
            NextElectronicKeyHwUID = data.GetFieldIndex("NextElectronicKeyHwUID");
            Lockings = data.GetFieldIndex("Lockings");
            RecordVersion = data.GetFieldIndex("RecordVersion");
        }

        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            // Column names come from nameof, so each requested name equals the field name. A field
            // rename changes the column requested here, while the string-literal overload above
            // keeps asking for the old name.
            IDInstallation = data.GetFieldIndex(nameof(IDInstallation));
            IDSystem = data.GetFieldIndex(nameof(IDSystem));
            IDMechanicalPosition = data.GetFieldIndex(nameof(IDMechanicalPosition));
            ID = data.GetFieldIndex(nameof(ID));
            Name = data.GetFieldIndex(nameof(Name));
            Notes = data.GetFieldIndex(nameof(Notes));
            KeyGroupType = data.GetFieldIndex(nameof(KeyGroupType));
            KeyGroupTypeApplied = data.GetFieldIndex(nameof(KeyGroupTypeApplied));
            CLIQIdentity_Group = data.GetFieldIndex(nameof(CLIQIdentity_Group));
            CLIQIdentity_ID = data.GetFieldIndex(nameof(CLIQIdentity_ID));
            Deleted = data.GetFieldIndex(nameof(Deleted));
            Counters_NextElectronicKeyCLIQIdentityID = data.GetFieldIndex(nameof(Counters_NextElectronicKeyCLIQIdentityID));
            NextElectronicKeyHwUID = data.GetFieldIndex(nameof(NextElectronicKeyHwUID));
            Lockings = data.GetFieldIndex(nameof(Lockings));
            RecordVersion = data.GetFieldIndex(nameof(RecordVersion));
        }
    }
}
