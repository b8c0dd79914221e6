/*
 * Bundles who is calling and with what rights: the user type, company code and username, the
 * caller's installation and user ids, the working system's ids and type, the program type, and two
 * rights objects. It has no serialization attributes and only holds what the constructor is given.
 * Every property can still be set afterwards.
 */
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Sessions;

namespace OnlineSOs.Misc.UserAuthorizations
{
    public class UserCallerInformation
    {
        /// <summary>
        /// Assigns all eleven arguments one to one with no checks, so a null username or null
        /// rights objects are stored as they are.
        /// </summary>
        public UserCallerInformation(UserSOType userType, AACompanyCodeSO aaCompanyCode, string username, int idInstallation, int idUser, int workingSystemIDInstallation, int workingSystemIDSystem, SystemSOType workingSystemType, InstallationSOType programType, SessionUserRightsSO userRights, InstallationRightsSO installationRights)
        {
            UserType = userType;
            AACompanyCode = aaCompanyCode;
            Username = username;
            IDInstallation = idInstallation;
            IDUser = idUser;
            WorkingSystemIDInstallation = workingSystemIDInstallation;
            WorkingSystemIDSystem = workingSystemIDSystem;
            WorkingSystemType = workingSystemType;
            ProgramType = programType;
            UserRights = userRights;
            InstallationRights = installationRights;
        }

        public UserSOType UserType { get; set; }
        public AACompanyCodeSO AACompanyCode { get; set; }
        public string Username { get; set; }

        public int IDInstallation { get; set; }
        public int IDUser { get; set; }

        /// <summary>
        /// Stored apart from IDInstallation, and nothing here requires the two installation ids to
        /// match.
        /// </summary>
        public int WorkingSystemIDInstallation { get; set; }
        public int WorkingSystemIDSystem { get; set; }
        public SystemSOType WorkingSystemType { get; set; }


        public InstallationSOType ProgramType { get; set; }
        public SessionUserRightsSO UserRights { get; set; }
        public InstallationRightsSO InstallationRights { get; set; }
    }
}
