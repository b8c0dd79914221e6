/*
 * Caches installation column positions by name, through either of two retriever interfaces, for
 * index-based reads of result rows. All fields start at -1 and are overwritten by whichever
 * overload runs last.
 */
using System;
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class InstallationFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
	{
		public int ID = -1;
		public int InstallationType = -1;
		public int Name = -1;
		public int Notes = -1;
		public int AACompanyCode = -1;
		public int IsMaster = -1;
		public int IDReseller = -1;
		public int Active = -1;
		public int RKeyHWGroup = -1;
		public int RecordVersion = -1;
        public int Guid = -1;

        /// <summary>
        /// IsInitialized reflects ID alone, so other columns may still be -1.
        /// </summary>
        public bool IsInitialized => ID != -1;

        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			ID                = data.GetFieldIndex("ID");
			InstallationType = data.GetFieldIndex("InstallationType");
			Name              = data.GetFieldIndex("Name");
			Notes             = data.GetFieldIndex("Notes");
			AACompanyCode     = data.GetFieldIndex("AACompanyCode");
			IsMaster          = data.GetFieldIndex("IsMaster");
			IDReseller        = data.GetFieldIndex("IDReseller");
			Active            = data.GetFieldIndex("Active");
			RKeyHWGroup       = data.GetFieldIndex("RKeyHWGroup");
			RecordVersion     = data.GetFieldIndex("RecordVersion");
            Guid              = data.GetFieldIndex("Guid");
        }

        /// <summary>
        /// Copies the first overload for the second retriever interface. Both lists must change
        /// together.
        /// </summary>
        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            ID = data.GetFieldIndex("ID");
            InstallationType = data.GetFieldIndex("InstallationType");
            Name = data.GetFieldIndex("Name");
            Notes = data.GetFieldIndex("Notes");
            AACompanyCode = data.GetFieldIndex("AACompanyCode");
            IsMaster = data.GetFieldIndex("IsMaster");
            IDReseller = data.GetFieldIndex("IDReseller");
            Active = data.GetFieldIndex("Active");
            RKeyHWGroup = data.GetFieldIndex("RKeyHWGroup");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            Guid = data.GetFieldIndex("Guid");
        }
    }
}
