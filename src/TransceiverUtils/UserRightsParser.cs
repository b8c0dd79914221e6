/*
 * Builds the default tree of user rights for a user and converts its allowed rights to and from a
 * compact byte form. BuildUserRights creates a root, groups under it, and boolean rights under the
 * groups. Each boolean starts allowed or denied according to the user type, and some entries
 * depend on installation rights and a factory flag. RawToData always starts from that default tree
 * and, only for CLIQServer users, switches on each right listed in the bytes. DataToRaw writes one
 * five-byte record per allowed instantiated right. The static ClassFactory must be set before any
 * call, because building the tree resolves every service and item through it.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Interfaces.ClassFactory;
using Interfaces.Services.Functionality;
using Interfaces.Services.Users;
using Conversions.Services.Users;
using CustomExceptions.Entities.Users.UserRights;
using Types.Entities.Users;
using Types.General;
using Types.Services.Users.UserRights;
using Interfaces.Services.ApplicationContext;

namespace TransceiverUtils
{
    public static class UserRightsParser
    {
        /// <summary>
        /// Shared by all calls. If it is null, building fails; inside RawToData that failure
        /// surfaces as a UserRightsParsingException.
        /// </summary>
        public static IClassFactory ClassFactory;

        /// <summary>
        /// rights is always replaced with the default tree first, so for any user type other than
        /// CLIQServer the bytes are ignored. Records are five bytes each: a 0x02 header followed by
        /// a four-byte item type. Any other header throws, and that exception is caught by the
        /// outer handler and wrapped again. A truncated record makes ToInt32 throw and is wrapped
        /// the same way. After a failure, rights may already hold the defaults plus any rights
        /// allowed so far.
        /// </summary>
        public static void RawToData(byte[] data, int idInstallation, int idUser, UserType userType, int recordVersion, ref IUserRightItems rights)
        {
            try
            {
                //Default
                rights = BuildUserRights(idInstallation, idUser, userType, recordVersion);

                if (userType == UserType.CLIQServer)
                {
                    //Read Custom
                    if (data == null)
                        return;
                    if (data.Length == 0)
                        return;

                    int idx = 0;
                    while (idx < data.Length)
                    {
                        byte blockHeader = data[idx];
                        idx = idx + 1;

                        // DataToRaw writes (byte)rightItem.Mode as the header, so a round trip
                        // depends on InstantiatedRightItem converting to 0x02.
                        if (blockHeader == 0x02) //InstantiatedRightItem
                        {
                            // Uses the platform byte order, the same as BitConverter.GetBytes in
                            // DataToRaw, so bytes read back on the same platform map to the same
                            // type.
                            UserRightItemType rightType = (UserRightItemType)BitConverter.ToInt32(data, idx);
                            idx = idx + 4;

                            try
                            {
                                // Only rights already in the default tree can be switched on. A
                                // type that returns null, or whose lookup or Allow throws, is
                                // skipped silently and parsing continues with the next record.
                                var rightItem = rights.Get(rightType);
                                if (rightItem != null)
                                {
                                    rightItem.Allow();
                                }
                            }
                            catch { }
                        }
                        else
                            throw new UserRightsParsingException(data, null);
                    }
                }
            }
            catch (Exception e)
            {
                throw new UserRightsParsingException(data, e);
            }
        }
        /// <summary>
        /// Returns null both for null rights and when no instantiated right is allowed, never an
        /// empty array. RawToData treats null data as "defaults only". Records follow GetList
        /// order; three allowed rights give 15 bytes.
        /// </summary>
        public static byte[] DataToRaw(IUserRightItems rights)
        {
            if (rights == null)
                return null;

            MemoryStream mems = new MemoryStream();
            List<IUserRightItem> allRights = rights.GetList();
            for (int i = 0; i < allRights.Count; i++)
            {
                IUserRightItem rightItem = allRights[i];
                if (rightItem.Mode == UserRightItemMode.InstantiatedRightItem && rightItem.Allowed())
                {
                    // Only the first byte of the returned array is written, giving the one-byte
                    // header that RawToData reads.
                    mems.Write(BitConverter.GetBytes((byte)rightItem.Mode), 0, 1);
                    mems.Write(BitConverter.GetBytes((int)rightItem.ItemType), 0, 4);
                }
            }
            // Rewinding is required: without it, Read starts at the end, returns 0, and the length
            // check below throws.
            mems.Seek(0, SeekOrigin.Begin);

            if (mems.Length == 0)
                return null;

            byte[] buffer = new byte[mems.Length];
            if (mems.Read(buffer, 0, buffer.Length) != buffer.Length)
                throw new UserRightsParsingException(null, null);
            return buffer;
        }
        /// <summary>
        /// Gives the same tree that RawToData starts from, with nothing switched on from stored
        /// data.
        /// </summary>
        public static IUserRightItems GetDefaultUserRights(int idinstallation, int idUser, UserType userType, int recordversion)
        {
            return BuildUserRights(idinstallation, idUser, userType, recordversion);
        }

        private static IUserRightItems BuildUserRights(int idInstallation, int idUser, UserType userType, int recordVersion)
        {
            // The factory flag comes from the current installation in the application context and
            // gates the whole factory-only block below.
            bool factory = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation.InstallationType.IsFactory();

            // Only SuperUser and User start with every boolean allowed. All other types, including
            // CLIQServer, start with everything denied and get rights only through RawToData.
            bool allowed = userType == UserType.SuperUser || userType == UserType.User;
            IUserRightItems items = ClassFactory.Services.Users.GenerateUserRightItems();
            items.IDInstallation = idInstallation;
            items.IDUser = idUser;
            items.RecordVersion = recordVersion;
            items.UserType = userType;

            IUserRightItem rootRight = items.AddUserRight(GetRootUserRight(UserRightItemType.Root));
            IUserRightItem simulationRight = AddGroup(rootRight, UserRightItemType.Simulation, false, ref items, allowed, idInstallation);

            //Commands allowed
            //No factory
            AddBools(simulationRight, false, ref items, allowed, idInstallation,
                UserRightItemType.Systems_ViewSystemList, UserRightItemType.Systems_EditSystemInformation,
                UserRightItemType.Systems_UploadSystemToDCS, UserRightItemType.Systems_ReleaseSystem, UserRightItemType.Systems_DeleteSystem,
                UserRightItemType.Systems_OpenSystem, UserRightItemType.Systems_ShowProjectName, UserRightItemType.Systems_ExportSIQFile,
                UserRightItemType.Systems_CreateMechanicalSystem, UserRightItemType.Systems_ImportSystem, UserRightItemType.Systems_ImportMOXFiles,
                UserRightItemType.Systems_RestoreLockSystem);

            IInstallationRightsService installationRights = ClassFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
            // The create-system group exists only when the installation can create systems. For a
            // CLIQServer user with neither flag set, CLIQGo is still added, so the group never
            // ends up empty. For other users, both options are added whatever the flags say.
            if (installationRights.System.CanCreateSystems)
            {
                IUserRightItem createSystemRight = AddGroup(simulationRight, UserRightItemType.Simulation_CreateSystem, false, ref items, allowed, idInstallation);
                if (userType == UserType.CLIQServer)
                {
                    if (installationRights.System.CanCreateCLIQGoSystems)
                        AddBool(createSystemRight, UserRightItemType.Simulation_CreateSystem_CLIQGo, false, ref items, allowed, idInstallation);
                    if (installationRights.System.CanCreateStandardCLIQSystems)
                        AddBool(createSystemRight, UserRightItemType.Simulation_CreateSystem_StandardCLIQ, false, ref items, allowed, idInstallation);
                    if (!installationRights.System.CanCreateCLIQGoSystems && !installationRights.System.CanCreateStandardCLIQSystems)
                        AddBool(createSystemRight, UserRightItemType.Simulation_CreateSystem_CLIQGo, false, ref items, allowed, idInstallation);
                }
                else
                {
                    AddBool(createSystemRight, UserRightItemType.Simulation_CreateSystem_CLIQGo, false, ref items, allowed, idInstallation);
                    AddBool(createSystemRight, UserRightItemType.Simulation_CreateSystem_StandardCLIQ, false, ref items, allowed, idInstallation);
                }
            }

            AddBools(AddGroup(rootRight, UserRightItemType.CKeys, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.CKeys_ViewCKeyList, UserRightItemType.CKeys_EditCKeyInformation, UserRightItemType.CKeys_CreateCKey,
                UserRightItemType.CKeys_ReplaceCKey, UserRightItemType.CKeys_DeleteCKey, UserRightItemType.CKeys_ProgramCKey,
                UserRightItemType.CKeys_ReplaceMasterCKey, UserRightItemType.CKeys_ShowPINPUKList);
            AddBools(AddGroup(rootRight, UserRightItemType.Keys, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.Keys_ViewKeyList, UserRightItemType.Keys_EditKeyInformation, UserRightItemType.Keys_CreateKey,
                UserRightItemType.Keys_ReplaceKey, UserRightItemType.Keys_DeleteKey, UserRightItemType.Keys_ProgramKey);
            AddBools(AddGroup(rootRight, UserRightItemType.Cylinders, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.Cylinders_ViewCylinderList, UserRightItemType.Cylinders_EditCylinderInformation,
                UserRightItemType.Cylinders_CreateCylinder, UserRightItemType.Cylinders_DeleteCylinder, UserRightItemType.Cylinders_ReplaceCylinder,
                UserRightItemType.Cylinders_ProgramCylinder);
            AddBools(AddGroup(rootRight, UserRightItemType.LockChart, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.LockChart_ViewLockChart, UserRightItemType.LockChart_EditLockChart);
            AddBools(AddGroup(rootRight, UserRightItemType.Users, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.Users_ViewUserCard, UserRightItemType.Users_EditUserInformation);
            // Kept in variables so the factory block can attach more rights to these same groups.
            IUserRightItem otherFunctionsRight = AddGroup(rootRight, UserRightItemType.OtherFunctions, false, ref items, allowed, idInstallation);
            AddBools(otherFunctionsRight, false, ref items, allowed, idInstallation,
                UserRightItemType.OtherFunctions_ChangePin, UserRightItemType.OtherFunctions_PrintResellerInformation,
                UserRightItemType.OtherFunctions_PrintCustomerInformation);
            IUserRightItem setupOptionsRight = AddGroup(rootRight, UserRightItemType.SetupOptions, false, ref items, allowed, idInstallation);
            AddBools(setupOptionsRight, false, ref items, allowed, idInstallation,
                UserRightItemType.SetupOptions_ViewOptions, UserRightItemType.SetupOptions_EditOptions);
            AddBools(AddGroup(rootRight, UserRightItemType.HandInOuts, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.HandInOuts_HandOut, UserRightItemType.HandInOuts_HandIn, UserRightItemType.HandInOuts_ChangeHandInDate,
                UserRightItemType.HandInOuts_PrintReminders, UserRightItemType.HandInOuts_Information);
            // KeyHolders_ReplaceKeyHolder has no name to show (UserRightConversions), so it is left out.
            AddBools(AddGroup(rootRight, UserRightItemType.KeyHolders, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.KeyHolders_ViewKeyHolderList, UserRightItemType.KeyHolders_EditKeyHolderInformation,
                UserRightItemType.KeyHolders_CreateKeyHolder, UserRightItemType.KeyHolders_DeleteKeyHolder, UserRightItemType.KeyHolders_Import,
                UserRightItemType.KeyHolders_EnableDisableKeyHolder, UserRightItemType.KeyHolders_SetAllowedSystems,
                UserRightItemType.KeyHolders_WizarKeyHolderSystems);
            AddBools(AddGroup(rootRight, UserRightItemType.RemotePD, false, ref items, allowed, idInstallation), false, ref items, allowed, idInstallation,
                UserRightItemType.RemotePD_ViewRemotePDList, UserRightItemType.RemotePD_CreateRemotePD, UserRightItemType.RemotePD_EditRemotePD,
                UserRightItemType.RemotePD_DeleteRemotePD, UserRightItemType.RemotePD_ProgramRemotePD);

            //Commands allowed - Factory only
            if (factory)
            {
                // Factory-only entries appear only when the installation is a factory and, through
                // AddBool or AddGroup, when idInstallation is 1. Both conditions must hold. They are
                // the rights the server marks factory-only (UserRightSOItemType).
                AddBools(simulationRight, true, ref items, allowed, idInstallation,
                    UserRightItemType.Systems_BackupRestore, UserRightItemType.Systems_BackupLockSystem, UserRightItemType.Systems_ReprogramElements);
                AddBools(otherFunctionsRight, true, ref items, allowed, idInstallation,
                    UserRightItemType.OtherFunctions_WipeCenter, UserRightItemType.OtherFunctions_ShowPinPuk);
                AddBools(setupOptionsRight, true, ref items, allowed, idInstallation, UserRightItemType.SetupOptions_ManagePreparationToolSettings);
                // AddGroup returns the group even when it is not added to items. The AddBools call
                // skips its children under the same idInstallation test, so nothing is attached to
                // a group outside the tree.
                AddBools(AddGroup(rootRight, UserRightItemType.ElectronicProducts, true, ref items, allowed, idInstallation), true, ref items, allowed, idInstallation,
                    UserRightItemType.ElectronicProducts_CreateModify, UserRightItemType.ElectronicProducts_Delete,
                    UserRightItemType.ElectronicProducts_CreateModifyMappingRules, UserRightItemType.ElectronicProducts_DeleteMappingRules,
                    UserRightItemType.ElectronicProducts_ManagePreselected);
                AddBools(AddGroup(rootRight, UserRightItemType.Installations, true, ref items, allowed, idInstallation), true, ref items, allowed, idInstallation,
                    UserRightItemType.Installations_CreateModify, UserRightItemType.Installations_ManageRKeys,
                    UserRightItemType.Installations_ProgramRKeys);
            }

        return items;
    }

    /// <summary>
    /// The name and description for each of the three item kinds come from UserRightConversions;
    /// the builders differ only in which generator they call.
    /// </summary>
    private static IUserRightItem GetRootUserRight(UserRightItemType itemType)
        {
            string name = UserRightConversions.UserRightTypeToName(itemType);
            string description = UserRightConversions.UserRightTypeToDescription(itemType);
            return ClassFactory.Services.Users.GenerateUserRightRootItem(itemType, name, description);
        }
        private static IUserRightItem GetGroupUserRight(UserRightItemType itemType)
        {
            string name = UserRightConversions.UserRightTypeToName(itemType);
            string description = UserRightConversions.UserRightTypeToDescription(itemType);
            return ClassFactory.Services.Users.GenerateUserRightItemGroupItem(itemType, name, description, true);
        }
        private static IUserRightItem GetBooleanUserRight(UserRightItemType itemType, bool allowed)
        {
            string name = UserRightConversions.UserRightTypeToName(itemType);
            string description = UserRightConversions.UserRightTypeToDescription(itemType);
            return ClassFactory.Services.Users.GenerateUserRightBooleanItem(itemType, name, description, true, allowed);
        }

        /// <summary>
        /// Non-factory rights are always added. Factory-only rights are added only when
        /// idInstallation is 1; for example, idInstallation 5 with factoryOnly set adds nothing.
        /// </summary>
        private static void AddBool(IUserRightItem parent, UserRightItemType type, bool factoryOnly, ref IUserRightItems items, bool allowed, int idInstallation)
        {
            if (idInstallation == 1 || !factoryOnly)
                items.AddUserRight(parent, GetBooleanUserRight(type, allowed));
        }
        private static void AddBools(IUserRightItem parent, bool factoryOnly, ref IUserRightItems items, bool allowed, int idInstallation, params UserRightItemType[] types)
        {
            foreach (UserRightItemType type in types)
                AddBool(parent, type, factoryOnly, ref items, allowed, idInstallation);
        }
        /// <summary>
        /// The group is built and returned even when the idInstallation test keeps it out of items,
        /// so callers always get a parent to pass on.
        /// </summary>
        private static IUserRightItem AddGroup(IUserRightItem parent, UserRightItemType type, bool factoryOnly, ref IUserRightItems items, bool allowed, int idInstallation)
        {
            IUserRightItem userRight = GetGroupUserRight(type);
            if (idInstallation == 1 || !factoryOnly)
                items.AddUserRight(parent, userRight);
            return userRight;
        }
    }
}
