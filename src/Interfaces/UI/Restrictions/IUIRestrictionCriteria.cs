/*
 * Holds the system types and the functionality software option bytes that UI restriction criteria
 * are built from.
 */
using Types.Entities.Systems;

namespace Interfaces.UI.Restrictions
{
    public partial interface IUIRestrictionCriteria
    {
        SystemType[] SystemTypes { get; set; }

        byte[] FunctionalitySoftwareOptions { get; set; }
    }
}
