/*
 * Caches the column positions of a firmware result set so readers can fetch values by ordinal.
 * Either of two GenerateFieldIndexes overloads, one per retriever interface, asks the retriever
 * for each column name and stores the answer in a public int field. Every field starts at -1, and
 * IsInitialized tests only ID. Both overloads write the same fields with the same names, so the
 * last call wins.
 */
using System;
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
	public class FirmwaresFieldIndexer : IDBFieldIndexer, DatabaseManager.Interfaces.IDatabaseFieldIndexer
	{
		public int ID = -1;
		public int IDInstallation = -1;
		public int ASICType = -1;
		public int FirmwareType = -1;
		public int Name = -1;
		public int Notes = -1;
		public int Filename = -1;
		public int Deleted = -1;
		public int Active = -1;
		public int Assigned = -1;
		public int CreationInformation_Mode = -1;
		public int CreationInformation_Username = -1;
		public int CreationInformation_DateTime = -1;
		/// <summary>
		/// The three version fields carry a VersionInformation_ prefix, but they are filled from
		/// columns named with a Version_ prefix.
		/// </summary>
		public int VersionInformation_Major = -1;
		public int VersionInformation_Minor = -1;
		public int VersionInformation_Stamp = -1;
		public int Features_SupportRemotePDAlternativeFCodes = -1;
		public int Features_SupportCLIQGO = -1;
		public int Features_Unreleased = -1;
		public int Features_RemotePDOptions = -1;
		public int Features_ForCLIQConnectKeys = -1;
		public int RecordVersion = -1;
        public int BinarySize = -1;
        public int AACompanyCode = -1;
        public int Guid = -1;
        /// <summary>
        /// True once ID holds anything but -1. Any other column may still be -1 even when this
        /// returns true.
        /// </summary>
        public bool IsInitialized => ID != -1;

        /// <summary>
        /// Overwrites every field with the first retriever's answers. Any column change must be
        /// repeated in the second overload.
        /// </summary>
        public void GenerateFieldIndexes(Interfaces.DataAccess.IDBFieldIndexRetriever data)
		{
			IDInstallation				 = data.GetFieldIndex("IDInstallation");
			ID							 = data.GetFieldIndex("ID");

			ASICType                     = data.GetFieldIndex("ASICType");
			FirmwareType                 = data.GetFieldIndex("FirmwareType");
			Name                         = data.GetFieldIndex("Name");
			Notes                        = data.GetFieldIndex("Notes");
			Filename                     = data.GetFieldIndex("Filename");
			Deleted                      = data.GetFieldIndex("Deleted");
			Active                       = data.GetFieldIndex("Active");
			Assigned                     = data.GetFieldIndex("Assigned");
			// Filled from CreationInfo_ columns, not from names matching the CreationInformation_
			// field prefix.
			CreationInformation_Mode     = data.GetFieldIndex("CreationInfo_Mode");
			CreationInformation_Username = data.GetFieldIndex("CreationInfo_Username");
			CreationInformation_DateTime = data.GetFieldIndex("CreationInfo_DateTime");
			// Looked up as Version_Major, Version_Minor and Version_Stamp, which are shorter than
			// the field names.
			VersionInformation_Major     = data.GetFieldIndex("Version_Major");
			VersionInformation_Minor     = data.GetFieldIndex("Version_Minor");
			VersionInformation_Stamp     = data.GetFieldIndex("Version_Stamp");
			Features_SupportRemotePDAlternativeFCodes = data.GetFieldIndex("Features_SupportRemotePDAlternativeFCodes");
			Features_SupportCLIQGO = data.GetFieldIndex("Features_SupportCLIQGO");
			Features_Unreleased = data.GetFieldIndex("Features_Unreleased");
			Features_RemotePDOptions = data.GetFieldIndex("Features_RemotePDOptions"); 
			Features_ForCLIQConnectKeys = data.GetFieldIndex("Features_ForCLIQConnectKeys");
			RecordVersion = data.GetFieldIndex("RecordVersion");
            BinarySize = data.GetFieldIndex("BinarySize");
            AACompanyCode = data.GetFieldIndex("AACompanyCode");
            Guid = data.GetFieldIndex("Guid");
        }

        /// <summary>
        /// Mirrors the first overload line for line for the second retriever interface. The lookup
        /// names, including the CreationInfo_ and Version_ ones, must stay identical here.
        /// </summary>
        public void GenerateFieldIndexes(DatabaseManager.Interfaces.IDatabaseFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            ID = data.GetFieldIndex("ID");

            ASICType = data.GetFieldIndex("ASICType");
            FirmwareType = data.GetFieldIndex("FirmwareType");
            Name = data.GetFieldIndex("Name");
            Notes = data.GetFieldIndex("Notes");
            Filename = data.GetFieldIndex("Filename");
            Deleted = data.GetFieldIndex("Deleted");
            Active = data.GetFieldIndex("Active");
            Assigned = data.GetFieldIndex("Assigned");
            CreationInformation_Mode = data.GetFieldIndex("CreationInfo_Mode");
            CreationInformation_Username = data.GetFieldIndex("CreationInfo_Username");
            CreationInformation_DateTime = data.GetFieldIndex("CreationInfo_DateTime");
            VersionInformation_Major = data.GetFieldIndex("Version_Major");
            VersionInformation_Minor = data.GetFieldIndex("Version_Minor");
            VersionInformation_Stamp = data.GetFieldIndex("Version_Stamp");
            Features_SupportRemotePDAlternativeFCodes = data.GetFieldIndex("Features_SupportRemotePDAlternativeFCodes");
            Features_SupportCLIQGO = data.GetFieldIndex("Features_SupportCLIQGO");
            Features_Unreleased = data.GetFieldIndex("Features_Unreleased");
            Features_RemotePDOptions = data.GetFieldIndex("Features_RemotePDOptions");
            Features_ForCLIQConnectKeys = data.GetFieldIndex("Features_ForCLIQConnectKeys");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            BinarySize = data.GetFieldIndex("BinarySize");
            AACompanyCode = data.GetFieldIndex("AACompanyCode");
            Guid = data.GetFieldIndex("Guid");
        }
    }
}
