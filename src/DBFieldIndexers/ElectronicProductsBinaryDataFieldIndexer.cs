/*
 * Caches the column positions of ID, Data and ElectronicProductBinaryType so that binary product
 * rows can be read by index. Either GenerateFieldIndexes overload fills these fields, and
 * IsInitialized tests only ID against its -1 default.
 */
using DatabaseManager.Interfaces;
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
    public class ElectronicProductsBinaryDataFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        public int ID = -1;
        public int Data = -1;
        public int ElectronicProductBinaryType = -1;

        public bool IsInitialized => ID != -1;

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            ID = data.GetFieldIndex("ID");
            Data = data.GetFieldIndex("Data");
            ElectronicProductBinaryType = data.GetFieldIndex("ElectronicProductBinaryType");
        }
        
        /// <summary>
        /// Mirrors the other overload for the second retriever interface.
        /// </summary>
        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            ID = data.GetFieldIndex("ID");
            Data = data.GetFieldIndex("Data");
            ElectronicProductBinaryType = data.GetFieldIndex("ElectronicProductBinaryType");
        }
    }
}
