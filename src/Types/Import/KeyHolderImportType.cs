/*
 * Three enums for key holder import: its state, the input layout (CSV or fixed length) and which
 * key holder property an imported field fills.
 */
namespace Types.Import
{
    public enum KeyHolderImportStateType
    { 
        Importing,
        Mapping,
        Saving,
        /// <summary>
        /// Unknown is 3, so a default value reads as Importing.
        /// </summary>
        Unknown
    }

    public enum KeyHolderImportType
    { 
        CSV,
        FixedLength
    }

    public enum KeyHolderPropertyType
    {
        PersonNameTitulation,
        PersonNameFirstName,
        PersonNameMiddleName,
        PersonNameSurname,
        PersonNameSuffix,
        KeyHolderType,
        Notes,
        StartDateTime,
        EndDateTime,
        Organization,
        WorkPlace,
        Department,
        Office,
        Profession,
        Number,
        Unknown
    }
}
