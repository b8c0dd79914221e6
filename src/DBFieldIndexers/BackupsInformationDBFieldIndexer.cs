/*
 * Records where each backup-information column sits in a result set, looking each one up by name
 * through either of two retriever interfaces. Callers can then read row values by index rather
 * than by name.
 */
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class BackupsInformationDBFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
	{
		public int AACompanyCode = -1;
		public int BackupInfoID = -1;
		public int BackupDateTime = -1;
		public int CYMENEX = -1;
		public int BackupFilename = -1;
		public int Username = -1;
		public int FileHash = -1;

        /// <summary>
        /// Only AACompanyCode is tested, so the object reports initialized once that one lookup
        /// yields something other than -1, even if another column is still -1.
        /// </summary>
        public bool IsInitialized => AACompanyCode != -1;

        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			AACompanyCode  = data.GetFieldIndex("AACompanyCode");
			BackupInfoID   = data.GetFieldIndex("BackupInfoID");
			BackupDateTime = data.GetFieldIndex("BackupDateTime");
			CYMENEX            = data.GetFieldIndex("CYMENEX");
			BackupFilename = data.GetFieldIndex("BackupFilename");
			Username       = data.GetFieldIndex("Username");
			FileHash       = data.GetFieldIndex("FileHash");
		}

        /// <summary>
        /// Repeats the other overload for the second retriever interface. A column added to one
        /// method must also be added here, or reads through this path keep -1 for it.
        /// </summary>
        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            AACompanyCode = data.GetFieldIndex("AACompanyCode");
            BackupInfoID = data.GetFieldIndex("BackupInfoID");
            BackupDateTime = data.GetFieldIndex("BackupDateTime");
            CYMENEX = data.GetFieldIndex("CYMENEX");
            BackupFilename = data.GetFieldIndex("BackupFilename");
            Username = data.GetFieldIndex("Username");
            FileHash = data.GetFieldIndex("FileHash");
        }
    }
}
