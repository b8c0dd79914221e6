/*
 * Caches the positions of twenty-one RemotePDs columns so that rows can be read by index: the
 * CLIQIdentity_ pair, six ProgrammingInfo_ columns, the assigned product, Lockings, RecordVersion,
 * CatalogNr and the basic id and name columns. Every field starts at -1 and is filled by one of
 * two GenerateFieldIndexes overloads, one for each retriever interface. Both overloads ask for the
 * same columns, and the second uses nameof except where a field's name differs from its column's.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class RemotePDsFieldIndexer: IDBFieldIndexer, IDatabaseFieldIndexer
    {
        public int IDInstallation = -1;
        public int IDSystem = -1;
        public int ID = -1;
        public int Name = -1;
        public int Marking = -1;
        public int Notes = -1;
        public int Deleted = -1;
        public int RemotePDType = -1;
        public int Label = -1;
        //CLIQInformation
        public int CLIQIdentity_Group = -1;
        public int CLIQIdentity_ID = -1;
        //ProgrammingInfo
        public int ProgrammingInfo_Mode = -1;
        public int ProgrammingInfo_DateTime = -1;
        public int ProgrammingInfo_SerialNumber = -1;
        /// <summary>
        /// Its column carries an extra ID, ProgrammingInfo_IDElectronicProductUsed, so the field
        /// name does not match the column it indexes.
        /// </summary>
        public int ProgrammingInfo_ElectronicProductUsed = -1;
        public int ProgrammingInfo_MACAddress = -1;
        public int ProgrammingInfo_AlternativeFCodesUsed = -1;

        /// <summary>
        /// This is looked up as IDElectronicProductAssigned, with an ID prefix that the field name
        /// lacks.
        /// </summary>
        public int ElectronicProductAssigned = -1;

        public int Lockings = -1;

        public int RecordVersion = -1;

        public int CatalogNr = -1;

        /// <summary>
        /// Only IDInstallation is compared with -1, so a true result says nothing about the other
        /// twenty values.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            IDInstallation = data.GetFieldIndex("IDInstallation");
            IDSystem = data.GetFieldIndex("IDSystem");
            ID = data.GetFieldIndex("ID");
            Name = data.GetFieldIndex("Name");
            Marking = data.GetFieldIndex("Marking");
            Notes = data.GetFieldIndex("Notes");
            Label = data.GetFieldIndex("Label");
            RemotePDType = data.GetFieldIndex("RemotePDType");
            CLIQIdentity_Group = data.GetFieldIndex("CLIQIdentity_Group");
            CLIQIdentity_ID = data.GetFieldIndex("CLIQIdentity_ID");
            
            Deleted = data.GetFieldIndex("Deleted");
            ProgrammingInfo_Mode = data.GetFieldIndex("ProgrammingInfo_Mode");
            ProgrammingInfo_DateTime = data.GetFieldIndex("ProgrammingInfo_DateTime");
            ProgrammingInfo_SerialNumber = data.GetFieldIndex("ProgrammingInfo_SerialNumber");
            // The column name has ID before ElectronicProductUsed while the field does not, so
            // editing one without the other changes which column name is requested.
            ProgrammingInfo_ElectronicProductUsed = data.GetFieldIndex("ProgrammingInfo_IDElectronicProductUsed");
            ProgrammingInfo_MACAddress = data.GetFieldIndex("ProgrammingInfo_MACAddress");
            ProgrammingInfo_AlternativeFCodesUsed = data.GetFieldIndex("ProgrammingInfo_AlternativeFCodesUsed");
            ElectronicProductAssigned = data.GetFieldIndex("IDElectronicProductAssigned");
            Lockings = data.GetFieldIndex("Lockings");
            RecordVersion = data.GetFieldIndex("RecordVersion");
            CatalogNr = data.GetFieldIndex("CatalogNr");
        }

        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            // Every column except two is asked for by nameof, so renaming one of those fields also
            // changes the column this overload looks up.
            IDInstallation = data.GetFieldIndex(nameof(IDInstallation));
            IDSystem = data.GetFieldIndex(nameof(IDSystem));
            ID = data.GetFieldIndex(nameof(ID));
            Name = data.GetFieldIndex(nameof(Name));
            Marking = data.GetFieldIndex(nameof(Marking));
            Notes = data.GetFieldIndex(nameof(Notes));
            Label = data.GetFieldIndex(nameof(Label));
            RemotePDType = data.GetFieldIndex(nameof(RemotePDType));
            CLIQIdentity_Group = data.GetFieldIndex(nameof(CLIQIdentity_Group));
            CLIQIdentity_ID = data.GetFieldIndex(nameof(CLIQIdentity_ID));
            Deleted = data.GetFieldIndex(nameof(Deleted));
            ProgrammingInfo_Mode = data.GetFieldIndex(nameof(ProgrammingInfo_Mode));
            ProgrammingInfo_DateTime = data.GetFieldIndex(nameof(ProgrammingInfo_DateTime));
            ProgrammingInfo_SerialNumber = data.GetFieldIndex(nameof(ProgrammingInfo_SerialNumber));
            // Here nameof would give ProgrammingInfo_ElectronicProductUsed, which is not the
            // column name, so this lookup stays a literal that matches the one in the first
            // overload.
            ProgrammingInfo_ElectronicProductUsed = data.GetFieldIndex("ProgrammingInfo_IDElectronicProductUsed");
            ProgrammingInfo_MACAddress = data.GetFieldIndex(nameof(ProgrammingInfo_MACAddress));
            ProgrammingInfo_AlternativeFCodesUsed = data.GetFieldIndex(nameof(ProgrammingInfo_AlternativeFCodesUsed));
            // This is also a literal, for the same reason: the column is
            // IDElectronicProductAssigned while the field is ElectronicProductAssigned.
            ElectronicProductAssigned = data.GetFieldIndex("IDElectronicProductAssigned");
            Lockings = data.GetFieldIndex(nameof(Lockings));
            RecordVersion = data.GetFieldIndex(nameof(RecordVersion));
            CatalogNr = data.GetFieldIndex(nameof(CatalogNr));
        }
    }
}
