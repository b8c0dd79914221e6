/*
 * Caches the positions of fourteen mechanical-key columns, including the IDKeyHolder and
 * IDMechanicalPosition links, so that rows can be read by index. All fields start at -1.
 * GenerateFieldIndexes fills them through IDBFieldIndexRetriever by literal column names, and
 * IsInitialized reports whether IDInstallation was set.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class MechanicalKeysFieldIndexer : IDBFieldIndexer
    {
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int IDMechanicalPosition = -1;
        public int ID = -1;
        public int Name = -1;
        public int Marking = -1;
        public int AlternativeMarking = -1;
        public int Notes = -1;
        public int CreationPlace = -1;
        public int Lost = -1;
        public int Broken = -1;
        public int IDKeyHolder = -1;
        public int Deleted = -1;
        public int IDAux = -1;

        /// <summary>
        /// Only IDInstallation is tested, so the other thirteen values are not checked.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            // The column names are string literals equal to the field names, so renaming a field
            // does not change its lookup.
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            IDMechanicalPosition = data.GetFieldIndex("IDMechanicalPosition");
            IDKeyHolder = data.GetFieldIndex("IDKeyHolder");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Marking = data.GetFieldIndex("Marking");
            AlternativeMarking = data.GetFieldIndex("AlternativeMarking");
            Notes = data.GetFieldIndex("Notes");
            CreationPlace = data.GetFieldIndex("CreationPlace");
            Lost = data.GetFieldIndex("Lost");
            Broken = data.GetFieldIndex("Broken");
            Deleted = data.GetFieldIndex("Deleted");
            IDAux = data.GetFieldIndex("IDAux");
        }
    }
}
