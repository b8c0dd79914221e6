using Conversions.Hexadecimal;
using CustomExceptions.Entities.General;
using DataModel.Misc;
using Interfaces.Entities.Misc;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.General;
using TransceiverUtils.Converters.General;
using Types.General;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversions of the small parts that many service objects share: lockings, address, person
    /// name, hexadecimal text and the program that made a change.
    /// </summary>
    public static class MiscSOConversions
    {
        /// <summary>
        /// The lockings travel as their flag byte, packed as <see cref="EntityLockingsConverter"/> packs them.
        /// </summary>
        public static EntityLockingsSO EntityLockingsToEntityLockingSO(IEntityLockings lockings)
        {
            return new EntityLockingsSO { Flags = (byte)EntityLockingsConverter.LockingsToFlags(lockings) };
        }

        public static IEntityLockings EntityLockingsSOToEntityLocking(EntityLockingsSO lockingsSO)
        {
            return EntityLockingsConverter.FlagsToLockings(lockingsSO.Flags);
        }

        public static AddressSO AddressToAddressSo(IAddress address)
        {
            return new AddressSO
            {
                Address1 = address.Address1,
                Address2 = address.Address2,
                City = address.City,
                ZipCode = address.ZipCode,
                State = address.State,
                Country = address.Country
            };
        }

        public static IAddress AddressSOToAddress(AddressSO addressSO)
        {
            return new Address
            {
                Address1 = addressSO.Address1,
                Address2 = addressSO.Address2,
                City = addressSO.City,
                ZipCode = addressSO.ZipCode,
                State = addressSO.State,
                Country = addressSO.Country
            };
        }

        public static PersonNameSO PersonNameToPersonNameSO(IPersonName personName)
        {
            return new PersonNameSO
            {
                Titulation = personName.Titulation,
                FirstName = personName.FirstName,
                MiddleName = personName.MiddleName,
                Surname = personName.Surname,
                Suffix = personName.Suffix
            };
        }

        public static IPersonName PersonNameSOToPersonName(PersonNameSO personNameSO)
        {
            return new PersonName
            {
                Titulation = personNameSO.Titulation,
                FirstName = personNameSO.FirstName,
                MiddleName = personNameSO.MiddleName,
                Surname = personNameSO.Surname,
                Suffix = personNameSO.Suffix
            };
        }

        public static string BytesToHexadecimal(byte[] data) => HexadecimalConversions.BytesToHexadecimal(data);

        public static byte[] HexadecimalToBytes(string data) => HexadecimalConversions.HexadecimalToBytes(data);

        /// <summary>
        /// The program that made a system change travels under the same names; a name the
        /// service does not know throws.
        /// </summary>
        public static HistoricalProgramSOType HistoricalProgramToHistoricalProgramSO(HistoricalProgramType programType)
        {
            switch (programType)
            {
                case HistoricalProgramType.Unknown: return HistoricalProgramSOType.Unknown;
                case HistoricalProgramType.None: return HistoricalProgramSOType.None;
                case HistoricalProgramType.Factory: return HistoricalProgramSOType.Factory;
                case HistoricalProgramType.CLIQExpress: return HistoricalProgramSOType.CLIQExpress;
                default: throw new HistoricalProgramTypeNotValidException((byte)programType);
            }
        }

        public static HistoricalProgramType HistoricalProgramSOToHistoricalProgram(HistoricalProgramSOType programType)
        {
            switch (programType)
            {
                case HistoricalProgramSOType.Unknown: return HistoricalProgramType.Unknown;
                case HistoricalProgramSOType.None: return HistoricalProgramType.None;
                case HistoricalProgramSOType.Factory: return HistoricalProgramType.Factory;
                case HistoricalProgramSOType.CLIQExpress: return HistoricalProgramType.CLIQExpress;
                default: throw new HistoricalProgramTypeNotValidException((byte)programType);
            }
        }
    }
}
