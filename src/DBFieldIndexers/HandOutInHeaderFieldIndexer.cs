/*
 * Resolves four hand-out header column positions by name. This class supports only the first
 * retriever interface, so it has a single GenerateFieldIndexes overload.
 */
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class HandOutInHeaderFieldIndexer : IDBFieldIndexer
	{
		public int ID = -1;
		public int IDInstallation = -1;
		public int IDKeyHolder = -1;
		public int Notes = -1;

        public bool IsInitialized => ID != -1;

        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			ID             = data.GetFieldIndex("ID");
			IDInstallation = data.GetFieldIndex("IDInstallation");

			IDKeyHolder    = data.GetFieldIndex("IDKeyHolder");
			Notes          = data.GetFieldIndex("Notes");
		}
	}
}
