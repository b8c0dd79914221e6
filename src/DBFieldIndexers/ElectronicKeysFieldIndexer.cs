/*
 * Caches, for each electronic key column, its position in a data source so that rows can later be
 * read by integer index instead of by name. Every field starts at -1, and either
 * GenerateFieldIndexes overload asks the given retriever for each column name and stores the
 * returned index in the matching field. IsInitialized checks only IDInstallation to tell whether a
 * lookup has run, so GenerateFieldIndexes must be called before the fields are used. Both
 * overloads write the same fields, so whichever ran last decides the stored indexes.
 */
using DatabaseManager.Interfaces;
using Interfaces.DataAccess;

namespace DBFieldIndexers
{
    /// <summary>
    /// Implements both indexer interfaces so one instance can be filled from either retriever type;
    /// the public fields are the only state, and both overloads write all of them.
    /// </summary>
    public class ElectronicKeysFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        /// <summary>
        /// The -1 default marks an index that has not been looked up yet; IsInitialized relies on
        /// this default for IDInstallation.
        /// </summary>
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int IDMechanicalPosition = -1;
        public int IDKeyGroup = -1;
        public int ID = -1;
        public int Name = -1;
        public int Marking = -1;
        public int AlternativeMarking = -1;
        public int Notes = -1;
        public int Deleted = -1;
        public int ElectronicKeyType = -1;
        public int CLIQIdentity_Group = -1;
        public int CLIQIdentity_ID = -1;
        /// <summary>
        /// Filled from the column IDElectronicProductAssigned, so the field name and the column
        /// name differ by the ID prefix.
        /// </summary>
        public int ElectronicProductAssigned = -1;
        public int ProgrammingInfo_Mode = -1;
        public int ProgrammingInfo_DateTime = -1;
        public int ProgrammingInfo_SerialNumber = -1;
        /// <summary>
        /// Filled from ProgrammingInfo_IDElectronicProductUsed; the column name carries an ID that
        /// the field name drops.
        /// </summary>
        public int ProgrammingInfo_ElectronicProductUsed = -1;
        public int ProgrammingInfo_Hardware_CompVersion = -1;
        public int ProgrammingInfo_Hardware_BoardDateStamp = -1;
        public int ProgrammingInfo_Wafer_Sort = -1;
        public int ProgrammingInfo_Wafer_Lot = -1;
        public int ProgrammingInfo_Wafer_Number = -1;
        public int ProgrammingInfo_Wafer_CoordinateX = -1;
        public int ProgrammingInfo_Wafer_CoordinateY = -1;
        public int ProgrammingInfo_Options_AA = -1;
        public int ProgrammingInfo_Options_C = -1;
        public int ProgrammingInfo_Firmware_DownloadedStatus = -1;
        public int ProgrammingInfo_Firmware_BoardFCode = -1;
        public int ProgrammingInfo_Firmware_BoardAACode = -1;
        public int ProgrammingInfo_Firmware_BoardFlavorCode = -1;
        public int ProgrammingInfo_Firmware_BoardMajorVersion = -1;
        public int ProgrammingInfo_Firmware_BoardMinorVersion = -1;
        public int ProgrammingInfo_Firmware_BoardStamp = -1;
        /// <summary>
        /// Both DST_ fields are filled from columns named StartDST and EndDST, without the DST_
        /// prefix.
        /// </summary>
        public int DST_StartDST = -1;
        public int DST_EndDST = -1;
        public int Replaced = -1;
        public int Lockings = -1;
        public int RecordVersion = -1;
        public int ForCLIQConnect = -1;            
        public int CatalogNr = -1;

        /// <summary>
        /// True once IDInstallation holds any value other than -1. It tests that one field only, so
        /// it says nothing about the other lookups; for example, a retriever that gave 0 for
        /// IDInstallation and -1 for Name still reports initialized.
        /// </summary>
        public bool IsInitialized => IDInstallation != -1;

        /// <summary>
        /// Overwrites every field with the retriever's answer for its column name, so calling it
        /// again against another source replaces all earlier indexes. Deleted is fetched after
        /// CLIQIdentity_ID rather than in declaration order, and each result goes only to its own
        /// field. Any name changed or added here must also be changed in the other overload.
        /// </summary>
        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            IDMechanicalPosition = data.GetFieldIndex("IDMechanicalPosition");
            IDKeyGroup = data.GetFieldIndex("IDKeyGroup");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Marking = data.GetFieldIndex("Marking");
            AlternativeMarking = data.GetFieldIndex("AlternativeMarking");
            Notes = data.GetFieldIndex("Notes");
            ElectronicKeyType = data.GetFieldIndex("ElectronicKeyType");
            CLIQIdentity_Group = data.GetFieldIndex("CLIQIdentity_Group");
            CLIQIdentity_ID = data.GetFieldIndex("CLIQIdentity_ID");
            Deleted = data.GetFieldIndex("Deleted");
            // The column string here differs from the field name and must match the string used in
            // the other overload.
            ElectronicProductAssigned = data.GetFieldIndex("IDElectronicProductAssigned");
            ProgrammingInfo_Mode = data.GetFieldIndex("ProgrammingInfo_Mode");
            ProgrammingInfo_DateTime = data.GetFieldIndex("ProgrammingInfo_DateTime");
            ProgrammingInfo_SerialNumber = data.GetFieldIndex("ProgrammingInfo_SerialNumber");
            ProgrammingInfo_ElectronicProductUsed = data.GetFieldIndex("ProgrammingInfo_IDElectronicProductUsed");
            ProgrammingInfo_Hardware_CompVersion = data.GetFieldIndex("ProgrammingInfo_Hardware_CompVersion");
            ProgrammingInfo_Hardware_BoardDateStamp = data.GetFieldIndex("ProgrammingInfo_Hardware_BoardDateStamp");
            ProgrammingInfo_Wafer_Sort = data.GetFieldIndex("ProgrammingInfo_Wafer_Sort");
            ProgrammingInfo_Wafer_Lot = data.GetFieldIndex("ProgrammingInfo_Wafer_Lot");
            ProgrammingInfo_Wafer_Number = data.GetFieldIndex("ProgrammingInfo_Wafer_Number");
            ProgrammingInfo_Wafer_CoordinateX = data.GetFieldIndex("ProgrammingInfo_Wafer_CoordinateX");
            ProgrammingInfo_Wafer_CoordinateY = data.GetFieldIndex("ProgrammingInfo_Wafer_CoordinateY");
            ProgrammingInfo_Options_AA = data.GetFieldIndex("ProgrammingInfo_Options_AA");
            ProgrammingInfo_Options_C = data.GetFieldIndex("ProgrammingInfo_Options_C");
            ProgrammingInfo_Firmware_DownloadedStatus = data.GetFieldIndex("ProgrammingInfo_Firmware_DownloadedStatus");
            ProgrammingInfo_Firmware_BoardFCode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardFCode");
            ProgrammingInfo_Firmware_BoardAACode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardAACode");
            ProgrammingInfo_Firmware_BoardFlavorCode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardFlavorCode");
            ProgrammingInfo_Firmware_BoardMajorVersion = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardMajorVersion");
            ProgrammingInfo_Firmware_BoardMinorVersion = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardMinorVersion");
            ProgrammingInfo_Firmware_BoardStamp = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardStamp");
            // The columns are named StartDST and EndDST, not DST_StartDST and DST_EndDST.
            DST_StartDST = data.GetFieldIndex("StartDST");
            DST_EndDST = data.GetFieldIndex("EndDST");
            Replaced = data.GetFieldIndex("Replaced");
            Lockings = data.GetFieldIndex("Lockings");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            ForCLIQConnect = data.GetFieldIndex("ForCLIQConnect");
            // CatalogNr is the last lookup in both overloads. A new column needs a field declared
            // with -1 and a matching line in each overload.
            CatalogNr = data.GetFieldIndex("CatalogNr");
        }
        
        /// <summary>
        /// Does the same lookups as the other overload, against the other retriever interface. The
        /// two lists of column names must stay identical, or the same field would point at
        /// different columns depending on which source filled it.
        /// </summary>
        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            IDMechanicalPosition = data.GetFieldIndex("IDMechanicalPosition");
            IDKeyGroup = data.GetFieldIndex("IDKeyGroup");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Marking = data.GetFieldIndex("Marking");
            AlternativeMarking = data.GetFieldIndex("AlternativeMarking");
            Notes = data.GetFieldIndex("Notes");
            ElectronicKeyType = data.GetFieldIndex("ElectronicKeyType");
            CLIQIdentity_Group = data.GetFieldIndex("CLIQIdentity_Group");
            CLIQIdentity_ID = data.GetFieldIndex("CLIQIdentity_ID");
            Deleted = data.GetFieldIndex("Deleted");
            ElectronicProductAssigned = data.GetFieldIndex("IDElectronicProductAssigned");
            ProgrammingInfo_Mode = data.GetFieldIndex("ProgrammingInfo_Mode");
            ProgrammingInfo_DateTime = data.GetFieldIndex("ProgrammingInfo_DateTime");
            ProgrammingInfo_SerialNumber = data.GetFieldIndex("ProgrammingInfo_SerialNumber");
            // Uses the same ID-prefixed column name as the first overload.
            ProgrammingInfo_ElectronicProductUsed = data.GetFieldIndex("ProgrammingInfo_IDElectronicProductUsed");
            ProgrammingInfo_Hardware_CompVersion = data.GetFieldIndex("ProgrammingInfo_Hardware_CompVersion");
            ProgrammingInfo_Hardware_BoardDateStamp = data.GetFieldIndex("ProgrammingInfo_Hardware_BoardDateStamp");
            ProgrammingInfo_Wafer_Sort = data.GetFieldIndex("ProgrammingInfo_Wafer_Sort");
            ProgrammingInfo_Wafer_Lot = data.GetFieldIndex("ProgrammingInfo_Wafer_Lot");
            ProgrammingInfo_Wafer_Number = data.GetFieldIndex("ProgrammingInfo_Wafer_Number");
            ProgrammingInfo_Wafer_CoordinateX = data.GetFieldIndex("ProgrammingInfo_Wafer_CoordinateX");
            ProgrammingInfo_Wafer_CoordinateY = data.GetFieldIndex("ProgrammingInfo_Wafer_CoordinateY");
            ProgrammingInfo_Options_AA = data.GetFieldIndex("ProgrammingInfo_Options_AA");
            ProgrammingInfo_Options_C = data.GetFieldIndex("ProgrammingInfo_Options_C");
            ProgrammingInfo_Firmware_DownloadedStatus = data.GetFieldIndex("ProgrammingInfo_Firmware_DownloadedStatus");
            ProgrammingInfo_Firmware_BoardFCode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardFCode");
            ProgrammingInfo_Firmware_BoardAACode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardAACode");
            ProgrammingInfo_Firmware_BoardFlavorCode = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardFlavorCode");
            ProgrammingInfo_Firmware_BoardMajorVersion = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardMajorVersion");
            ProgrammingInfo_Firmware_BoardMinorVersion = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardMinorVersion");
            ProgrammingInfo_Firmware_BoardStamp = data.GetFieldIndex("ProgrammingInfo_Firmware_BoardStamp");
            DST_StartDST = data.GetFieldIndex("StartDST");
            DST_EndDST = data.GetFieldIndex("EndDST");
            Replaced = data.GetFieldIndex("Replaced");
            Lockings = data.GetFieldIndex("Lockings");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            ForCLIQConnect = data.GetFieldIndex("ForCLIQConnect");
            CatalogNr = data.GetFieldIndex("CatalogNr");
        }
    }
}
