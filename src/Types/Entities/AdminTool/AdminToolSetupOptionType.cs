/*
 * Scope of an admin tool setup option, installation or user, with Unknown at zero.
 */
namespace Types.Entities.AdminTool
{
    public enum AdminToolSetupOptionType
    {
        Unknown = 0,
        Installation = 1,
        User = 2
    }
}
