using Types.Entities.Systems;
using Types.Entities.Users;
using Types.General;

namespace Interfaces.UI.Restrictions
{
    /// <summary>
    /// Each Apply flag turns on the check for the value paired with it.
    /// </summary>
    public partial interface IUIRestrictionCriteria
    {
        bool ApplyInstallationTypeRestriction { get; set; }

        InstallationType InstallationType { get; set; }
        
        /// <summary>
        /// Custom restrictions have no value here; they are read from IUIRestrictions.
        /// </summary>
        bool ApplyCustomRestrictions { get; set; }

        bool ApplySystemTypeRestriction { get; set; }

        SystemType SystemType { get; set; }

        bool ApplyUserRightRestrictions { get; set; }

        bool ApplyFunctionalityRestrictions { get; set; }
        
        bool ApplyUserTypeRestriction { get; set; }

        UserType UserType { get; set; }
    }
}
