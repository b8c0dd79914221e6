/*
 * Caches the positions of ten LocalPDs columns, from the ids and name to the two SetupInfo_
 * columns, so that rows can be read by index. The fields start at -1, and GenerateFieldIndexes
 * fills them through IDBFieldIndexRetriever, the only retriever interface this class implements.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class LocalPDsFieldIndexer : IDBFieldIndexer
    {
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int ID = -1;
        public int Name = -1;
        public int Notes = -1;
        public int Deleted = -1;
        public int LocalPDType = -1;
        public int Label = -1;
        public int SetupInfo_Setup = -1;
        public int SetupInfo_DateTime = -1;

        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            // The lookups are listed in a different order from the field declarations, and each
            // one writes its own field.
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Notes = data.GetFieldIndex("Notes");
            Label = data.GetFieldIndex("Label");
            LocalPDType = data.GetFieldIndex("LocalPDType");
            Deleted = data.GetFieldIndex("Deleted");
            SetupInfo_Setup = data.GetFieldIndex("SetupInfo_Setup");
            SetupInfo_DateTime = data.GetFieldIndex("SetupInfo_DateTime");
        }
    }
}
