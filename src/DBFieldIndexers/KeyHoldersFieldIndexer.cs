/*
 * Caches the positions of a key-holder row's 35 columns: names, contact details, dates,
 * organisation fields, flags and two six-part addresses. Every field starts at -1 and is filled by
 * GenerateFieldIndexes, which looks each column up by a literal name equal to the field name.
 * Unlike KeyGroupsFieldIndexer, this class implements only IDBFieldIndexer, so it has no
 * nameof-based overload for the other retriever interface.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class KeyHoldersFieldIndexer : IDBFieldIndexer
    {
        /// <summary>
        /// IDInstallation doubles as the initialization flag, because IsInitialized tests only this
        /// field against -1.
        /// </summary>
        public int IDInstallation = -1;
        public int ID = -1;
        public int Titulation = -1;
        public int FirstName = -1;
        public int MiddleName = -1;
        public int Surname = -1;
        public int Suffix = -1;
        public int KeyHolderType = -1;
        public int Image = -1;
        public int Signature = -1; 
        public int ContactInformation = -1;
        public int Notes = -1;
        public int StartDateTime = -1;
        public int EndDateTime = -1;
        public int Organization = -1;
        public int WorkPlace = -1;
        public int Department = -1;
        public int Office = -1;
        public int Profession = -1;
        public int Active = -1;
        public int Number = -1;
        public int AllowAllSystems = -1;
        public int Deleted = -1;
        /// <summary>
        /// Address parts are flattened into separate columns with a WorkAddress_ or HomeAddress_
        /// prefix, one field per column.
        /// </summary>
        public int WorkAddress_Address1 = -1;
        public int WorkAddress_Address2 = -1;
        public int WorkAddress_City = -1;
        public int WorkAddress_ZipCode = -1;
        public int WorkAddress_State = -1;
        public int WorkAddress_Country = -1;
        public int HomeAddress_Address1 = -1;
        public int HomeAddress_Address2 = -1;
        public int HomeAddress_City = -1;
        public int HomeAddress_ZipCode = -1;
        public int HomeAddress_State = -1;
        public int HomeAddress_Country = -1;

        /// <summary>
        /// This checks one field only, so a true result says nothing about the other 34 values.
        /// </summary>
        public bool IsInitialized { get { return IDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            // The string literals, not the field names, decide which column is asked for. Renaming
            // a field here leaves its lookup unchanged, and renaming a column means editing the
            // literal.
            IDInstallation = data.GetFieldIndex("IDInstallation");
            ID = data.GetFieldIndex("ID");
            Titulation = data.GetFieldIndex("Titulation");
            FirstName = data.GetFieldIndex("FirstName");
            MiddleName = data.GetFieldIndex("MiddleName");
            Surname = data.GetFieldIndex("Surname");
            Suffix = data.GetFieldIndex("Suffix");
            KeyHolderType = data.GetFieldIndex("KeyHolderType");
            Image = data.GetFieldIndex("Image");
            Signature = data.GetFieldIndex("Signature");
            ContactInformation = data.GetFieldIndex("ContactInformation");
            Notes = data.GetFieldIndex("Notes");
            StartDateTime = data.GetFieldIndex("StartDateTime");
            EndDateTime = data.GetFieldIndex("EndDateTime");
            Organization = data.GetFieldIndex("Organization");
            WorkPlace = data.GetFieldIndex("WorkPlace");
            Department = data.GetFieldIndex("Department");
            Office = data.GetFieldIndex("Office");
            Profession = data.GetFieldIndex("Profession");
            Active = data.GetFieldIndex("Active");
            Number = data.GetFieldIndex("Number");
            AllowAllSystems = data.GetFieldIndex("AllowAllSystems");
            Deleted = data.GetFieldIndex("Deleted");
            // The twelve address lookups follow the same prefix scheme as the field names, so the
            // work and home blocks differ only in their prefix.
            WorkAddress_Address1 = data.GetFieldIndex("WorkAddress_Address1");
            WorkAddress_Address2 = data.GetFieldIndex("WorkAddress_Address2");
            WorkAddress_City = data.GetFieldIndex("WorkAddress_City");
            WorkAddress_ZipCode = data.GetFieldIndex("WorkAddress_ZipCode");
            WorkAddress_State = data.GetFieldIndex("WorkAddress_State");
            WorkAddress_Country = data.GetFieldIndex("WorkAddress_Country");
            HomeAddress_Address1 = data.GetFieldIndex("HomeAddress_Address1");
            HomeAddress_Address2 = data.GetFieldIndex("HomeAddress_Address2");
            HomeAddress_City = data.GetFieldIndex("HomeAddress_City");
            HomeAddress_ZipCode = data.GetFieldIndex("HomeAddress_ZipCode");
            HomeAddress_State = data.GetFieldIndex("HomeAddress_State");
            HomeAddress_Country = data.GetFieldIndex("HomeAddress_Country");
        }
    }
}
