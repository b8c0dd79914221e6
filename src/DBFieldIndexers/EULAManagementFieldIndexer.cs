/*
 * Resolves the position of the single PrivacyPolicy column through either of two retriever
 * interfaces. IsInitialized reports true once that position is anything other than -1.
 */
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
    public class EULAManagementFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
    {
        public int PrivacyPolicy = -1;

        public bool IsInitialized => PrivacyPolicy != -1;

        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
        {
            PrivacyPolicy = data.GetFieldIndex("PrivacyPolicy");
        }

        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            PrivacyPolicy = data.GetFieldIndex("PrivacyPolicy");
        }
    }
}
