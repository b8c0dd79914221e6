/*
 * Registers UI restrictions along six axes: installation type, custom function, system type, user
 * right, functionality and user type. Each axis has a Restrict overload for one value and one for
 * an array, plus an IsRestricted check. The user right and functionality checks take no argument,
 * while the other four checks take a value to test.
 */
using Interfaces.Services.Users;
using Types.Entities.Systems;
using Types.Entities.Users;
using Types.General;

namespace Interfaces.UI.Restrictions
{
    public interface IUIRestrictions
    {
        void RestrictForInstallationType(InstallationType installationType);

        void RestrictForInstallationType(InstallationType[] installationTypes);

        bool IsRestrictedForInstallationType(InstallationType installationType);

        /// <summary>
        /// Generic over TObjectType, with functions passed as object; IsRestrictedForCustomFunction
        /// takes an item of that same type.
        /// </summary>
        void RestrictForCustomFunction<TObjectType>(object function);

        void RestrictForCustomFunction<TObjectType>(object[] functions);

        bool IsRestrictedForCustomFunction<TObjectType>(TObjectType item);

        void RestrictForSystemType(SystemType systemType);

        void RestrictForSystemType(SystemType[] systemTypes);

        bool IsRestrictedForSystemType(SystemType systemType);

        void RestrictForUserRight(IUserRightItem userRight);

        void RestrictForUserRight(IUserRightItem[] userRights);

        bool IsRestrictedForUserRight();

        void RestrictForFunctionality(bool functionalityAllowed);

        void RestrictForFunctionality(bool[] functionalitiesAllowed);

        bool IsRestrictedForFunctionality();

        void RestrictForUserType(UserType userType);

        void RestrictForUserType(UserType[] userType);

        bool IsRestrictedForUserType(UserType userType);
    }
}
