/*
 * Owner kind of an address, the system, company data or a key holder, with Unknown at zero.
 */
namespace Types.Entities.Misc
{
    public enum AddressType
    {
        Unknown = 0,
        System = 1,
        CompanyData = 2,
        KeyHolderWorkAddress = 3,
        KeyHolderHomeAddress = 4
    }
}
