/*
 * Caches the positions of six key-access columns as ints so that rows can be read by index. Every
 * field starts at -1. Either GenerateFieldIndexes overload fills them from a retriever, after
 * which IsInitialized turns true.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class KeyAccessesFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int KeyType = -1;
        public int IDKey = -1;
        public int Accesses = -1;
        public int ParentID = -1;

        /// <summary>
        /// Only IDInstallation is tested, so the other five fields are not checked here.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            KeyType = data.GetFieldIndex("KeyType");
            IDKey = data.GetFieldIndex("IDKey");
            Accesses = data.GetFieldIndex("Accesses");
            ParentID = data.GetFieldIndex("ParentID");
        }

        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            // Here nameof makes each requested column name equal to its field's name, so renaming
            // a field also changes the column this overload asks for.
            IDInstallation = data.GetFieldIndex(nameof(IDInstallation));
            IDSystem = data.GetFieldIndex(nameof(IDSystem));
            KeyType = data.GetFieldIndex(nameof(KeyType));
            IDKey = data.GetFieldIndex(nameof(IDKey));
            Accesses = data.GetFieldIndex(nameof(Accesses));
            ParentID = data.GetFieldIndex(nameof(ParentID));
        }
    }
}
