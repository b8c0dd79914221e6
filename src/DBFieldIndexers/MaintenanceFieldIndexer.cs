/*
 * Stores maintenance column positions, resolved through either of two retriever interfaces.
 * IsInitialized checks only ID.
 */
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class MaintenanceFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
	{
		public int ID = -1;
		public int Message = -1;
		public int MaintenanceStart = -1;
		public int MaintenanceEnd = -1;

        public bool IsInitialized => ID != -1;

        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			// The field names differ from the column names: ID reads MaintenanceID and Message
			// reads Name. Both overloads must keep this mapping.
			ID               = data.GetFieldIndex("MaintenanceID");
			Message = data.GetFieldIndex("Name");
			MaintenanceStart = data.GetFieldIndex("MaintenanceStart");
			MaintenanceEnd = data.GetFieldIndex("MaintenanceEnd");
		}

        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            ID = data.GetFieldIndex("MaintenanceID");
            Message = data.GetFieldIndex("Name");
            MaintenanceStart = data.GetFieldIndex("MaintenanceStart");
            MaintenanceEnd = data.GetFieldIndex("MaintenanceEnd");
        }
    }
}
