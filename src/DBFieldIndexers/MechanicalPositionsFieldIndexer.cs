/*
 * Caches the positions of fifteen mechanical-position columns so that rows can be read by index,
 * with one GenerateFieldIndexes overload for each retriever interface the class implements. Every
 * field starts at -1, and both overloads ask for the same columns. One field does not share its
 * column's name: Counters_NextMechanicalKeyMarking is looked up as NextMechanicalKeyMarking in
 * both overloads.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class MechanicalPositionsFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int ID = -1;
        public int Name = -1;
        public int Marking = -1;
        public int AlternativeMarking = -1;
        public int Notes = -1;
        public int HasMechanicalKeys = -1;
        public int CreationPlace = -1;
        public int Deleted = -1;
        public int HasKeyGroups = -1;
        /// <summary>
        /// Its column is named without the Counters_ prefix, unlike
        /// Counters_NextElectronicKeyCLIQIdentityID in KeyGroupsFieldIndexer, which is looked up
        /// under its full name.
        /// </summary>
        public int Counters_NextMechanicalKeyMarking = -1;
        public int IDAux = -1;
        public int Lockings = -1;
        public int RecordVersion = -1;

        /// <summary>
        /// This is true as soon as IDInstallation differs from -1, and no other field is consulted.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Marking = data.GetFieldIndex("Marking");
            AlternativeMarking = data.GetFieldIndex("AlternativeMarking");
            Notes = data.GetFieldIndex("Notes");
            HasMechanicalKeys = data.GetFieldIndex("HasMechanicalKeys");
            CreationPlace = data.GetFieldIndex("CreationPlace");
            Deleted = data.GetFieldIndex("Deleted");
            HasKeyGroups= data.GetFieldIndex("HasKeyGroups");
            // The literal drops the Counters_ prefix, and it has to stay in step with the matching
            // literal in the other overload.
            Counters_NextMechanicalKeyMarking = data.GetFieldIndex("NextMechanicalKeyMarking");
            IDAux = data.GetFieldIndex("IDAux");
            Lockings = data.GetFieldIndex("Lockings");
            RecordVersion = data.GetFieldIndex("RecordVersion");
        }

        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex(nameof(IDInstallation));
            IDSystem = data.GetFieldIndex(nameof(IDSystem));
            ID = data.GetFieldIndex(nameof(ID));
            Name = data.GetFieldIndex(nameof(Name));
            Marking = data.GetFieldIndex(nameof(Marking));
            AlternativeMarking = data.GetFieldIndex(nameof(AlternativeMarking));
            Notes = data.GetFieldIndex(nameof(Notes));
            HasMechanicalKeys = data.GetFieldIndex(nameof(HasMechanicalKeys));
            CreationPlace = data.GetFieldIndex(nameof(CreationPlace));
            Deleted = data.GetFieldIndex(nameof(Deleted));
            HasKeyGroups = data.GetFieldIndex(nameof(HasKeyGroups));
            // Here nameof would yield Counters_NextMechanicalKeyMarking, so this one lookup keeps
            // a literal to ask for the unprefixed column name.
            Counters_NextMechanicalKeyMarking = data.GetFieldIndex("NextMechanicalKeyMarking");
            IDAux = data.GetFieldIndex(nameof(IDAux));
            Lockings = data.GetFieldIndex(nameof(Lockings));
            RecordVersion = data.GetFieldIndex(nameof(RecordVersion));
        }
    }
}
