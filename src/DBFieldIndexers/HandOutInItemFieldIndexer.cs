/*
 * Records the ordinal of each hand-out item column, looked up by name through the first retriever
 * interface only. Every field starts at -1 until GenerateFieldIndexes assigns it. Readers then use
 * these positions to pull values from each row.
 */
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class HandOutInItemFieldIndexer : IDBFieldIndexer
	{
		public int IDInstallation = -1;
		public int IDSystem = -1;

		public int IDHandOutInHeader = -1;
		public int IDKeyHolder = -1;
		public int ID = -1;
		public int IDKey = -1;
		public int KeyType = -1;
		public int Notes = -1;
		public int Active = -1;
		public int HandOutDateTime = -1;
		public int HandInDateTime = -1;
		public int RealHandInDateTime = -1;
		public int HandOutUser = -1;
		public int UpdateHandInUser = -1;
		public int HandInUser = -1;
		public int HandOutUserInstallation = -1;
		public int UpdateHandInUserInstallation = -1;
		public int HandInUserInstallation = -1;

        /// <summary>
        /// Only ID is tested, so IsInitialized can be true while another column, such as
        /// HandInUser, is still -1.
        /// </summary>
        public bool IsInitialized => ID != -1;

        /// <summary>
        /// Every lookup name matches its field name. Calling this again overwrites all eighteen
        /// positions.
        /// </summary>
        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			IDInstallation = data.GetFieldIndex("IDInstallation");
			IDSystem       = data.GetFieldIndex("IDSystem");

			IDHandOutInHeader = data.GetFieldIndex("IDHandOutInHeader");
			IDKeyHolder       = data.GetFieldIndex("IDKeyHolder");
			ID                = data.GetFieldIndex("ID");
			IDKey             = data.GetFieldIndex("IDKey");
			KeyType           = data.GetFieldIndex("KeyType");
			Notes             = data.GetFieldIndex("Notes");
			Active            = data.GetFieldIndex("Active");
			HandOutDateTime   = data.GetFieldIndex("HandOutDateTime");
			HandInDateTime    = data.GetFieldIndex("HandInDateTime");
			RealHandInDateTime = data.GetFieldIndex("RealHandInDateTime");
			HandOutUser        = data.GetFieldIndex("HandOutUser");
			UpdateHandInUser   = data.GetFieldIndex("UpdateHandInUser");
			HandInUser         = data.GetFieldIndex("HandInUser");
			HandOutUserInstallation   = data.GetFieldIndex("HandOutUserInstallation");
			UpdateHandInUserInstallation = data.GetFieldIndex("UpdateHandInUserInstallation");
			HandInUserInstallation = data.GetFieldIndex("HandInUserInstallation");
		}
	}
}
