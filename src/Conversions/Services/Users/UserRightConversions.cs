/*
 * Turns a user permission value into the text shown for it: one method returns its short label and
 * the other its longer explanation. Each method is a single switch whose cases return a static
 * string property of the user-rights resource group, so a lookup is one branch plus one property
 * read, with no loops, fields or caches kept by this class. The name switch reads the property
 * whose name equals the enum member, and the description switch mostly reads that same name with a
 * _Description suffix. The two methods share nothing and may be called in any order or on their
 * own. A value with no case throws, and each method throws its own exception type.
 */
namespace Conversions.Services.Users
{
    /// <summary>
    /// Maps each user permission to its localized display name and its localized description. Both
    /// methods are pure lookups with no state, so they can be called from any thread. Each returned
    /// string comes from the resource group for user rights and so follows the current UI culture
    /// of that group.
    /// </summary>
    public static class UserRightConversions
    {
        /// <summary>
        /// Returns the display name of a permission. Every declared permission has its own case,
        /// including the group headers such as Cylinders or Keys and the None and Root entries, so
        /// a name is returned for them rather than an exception. Values with no case throw the
        /// name-specific exception in the default branch.
        /// </summary>
        public static string UserRightTypeToName(Types.Services.Users.UserRights.UserRightItemType type)
        {
            // Case order has no effect on the result, because every label is a distinct enum
            // constant and each case returns at once. The grouping by area only eases reading. A
            // label listed twice is rejected by the compiler, so each permission has exactly one
            // entry in this switch.
            switch (type)
            {
                // Cylinders
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders:
                    // Each case returns straight out of the switch, so no break is needed and
                    // control never falls into the next label. The text is read from the resource
                    // property at the moment of the call and is not stored here. Repeated calls
                    // can therefore give different text if what that property returns changes
                    // between them. Example: passing Cylinders matches this case and yields the
                    // Cylinders property of the resource group.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders;
                // Worked case: passing Cylinders_CreateCylinder skips the header case above,
                // matches here and returns the Cylinders_CreateCylinder property. Given the same
                // value, the description method returns Cylinders_CreateCylinder_Description
                // instead. A child action is a separate enum value from its group header, so
                // asking for a child never returns the header's label.
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_CreateCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_CreateCylinder;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_DeleteCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_DeleteCylinder;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_EditCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_EditCylinder;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ProgramCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ProgramCylinder;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ReplaceCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ReplaceCylinder;
                // The view-list permission of each group is its own case, like create, delete and
                // edit. Nothing here builds one permission's text from another's, so each label is
                // only as right as the single key its case names.
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ViewCylinderList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ViewCylinderList;
                // Keys
                case Types.Services.Users.UserRights.UserRightItemType.Keys:
                    // Group headers such as Keys are handled like any other value: each has its
                    // own key and is never composed from the labels of its child permissions.
                    // Renaming a header key in the resource group means changing this line and its
                    // counterpart in the description switch, or the build breaks on the missing
                    // property.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_CreateKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_CreateKey;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ProgramKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ProgramKey;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ReplaceKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ReplaceKey;
                // Keys_ViewKeyList sits before delete and edit here, while the description switch
                // lists it after them. Each case returns at once, so this difference in order
                // changes nothing, but it makes a side-by-side comparison of the two switches
                // harder.
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ViewKeyList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ViewKeyList;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_DeleteKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_DeleteKey;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_EditKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_EditKey;
                // Programming keys
                case Types.Services.Users.UserRights.UserRightItemType.CKeys:
                    // The programming-key group uses the CKeys prefix in both the enum and the
                    // resource keys. The same prefix comes back in the description keys, for
                    // example CKeys_Description for this header and CKeys_ProgramCKey_Description
                    // for the next case.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ProgramCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ProgramCKey;
                // Replacing the master programming key and replacing an ordinary one
                // (CKeys_ReplaceCKey further down) are two enum values with two keys. Folding them
                // into one case would give both permissions the same label, and the user could no
                // longer tell them apart in a list.
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ReplaceMasterCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ReplaceMasterCKey;
                // The programming keys group has its own PIN/PUK list permission, which is
                // separate from the one under other functions.
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ShowPINPUKList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ShowPINPUKList;
                // The create, delete and edit permissions of this group use short member names
                // without the CKey suffix, unlike the view-list and replace ones. The resource
                // keys copy those short names exactly, so a rename on either side must be repeated
                // on the other.
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Create:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Create;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Delete:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Delete;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Edit:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Edit;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ViewCKeyList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ViewCKeyList;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ReplaceCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ReplaceCKey;
                // RemotePDs
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD:
                    // The RemotePD header and all its actions use the singular RemotePD prefix in
                    // both the enum and the keys, even though the group comment above is plural;
                    // the code reads the singular keys.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_ViewRemotePDList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_ViewRemotePDList;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_CreateRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_CreateRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_EditRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_EditRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_DeleteRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_DeleteRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_ProgramRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_ProgramRemotePD;
                // LockCharts
                case Types.Services.Users.UserRights.UserRightItemType.LockChart:
                    // LockChart is a header with only two actions, view and edit, each a separate
                    // value with its own key.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart;
                case Types.Services.Users.UserRights.UserRightItemType.LockChart_ViewLockChart:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart_ViewLockChart;
                case Types.Services.Users.UserRights.UserRightItemType.LockChart_EditLockChart:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart_EditLockChart;
                // None
                case Types.Services.Users.UserRights.UserRightItemType.None:
                    // None is handled as an ordinary value with its own label. A caller that lists
                    // or shows this value gets text back rather than reaching the default branch
                    // and its exception.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.None;
                // Other functions
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions:
                    // OtherFunctions heads a group whose members are spread across this switch:
                    // change PIN and the two print permissions sit here, while WipeCenter and
                    // ShowPinPuk appear much lower down. All are independent cases, so the split
                    // only affects where a reader has to look.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_ChangePin:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_ChangePin;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_PrintCustomerInformation:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_PrintCustomerInformation;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_PrintResellerInformation:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_PrintResellerInformation;
                // Root
                case Types.Services.Users.UserRights.UserRightItemType.Root:
                    // Root gets a label of its own, just like None; neither is treated differently
                    // from the other cases in this switch.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Root;
                // System
                case Types.Services.Users.UserRights.UserRightItemType.Systems:
                    // Systems is the largest group, and its members are listed in several places:
                    // the core actions here, then the mechanical variant, import, backup, export
                    // and reprogramming further down. Searching for the Systems_ prefix is the
                    // dependable way to find every one of them in both switches.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem;
                // The variants for creating each kind of system are separate permissions, each
                // with its own name resource, apart from the general create permission.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_CLIQGoSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_CLIQGoSystem;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_CLIQSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_CLIQSystem;
                // Delete, edit, open and release each map one value to one key of the same name.
                // The description switch lists these same four, but after the upload and
                // project-name cases rather than before them.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_DeleteSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_DeleteSystem;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_EditSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_EditSystem;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_OpenSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_OpenSystem;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ReleaseSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ReleaseSystem;
                // The upload and show-project-name permissions have no group comment of their own
                // but carry the Systems_ prefix like the cases around them and follow the same
                // one-value-to-one-key mapping.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_UploadToDCS:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_UploadToDCS;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ShowProjectName:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ShowProjectName;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ViewSystemList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ViewSystemList;
                // Users
                case Types.Services.Users.UserRights.UserRightItemType.Users:
                    // Users has a header and two actions, edit user and view user card, each
                    // mapped by exact name to its key.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users;
                case Types.Services.Users.UserRights.UserRightItemType.Users_EditUser:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users_EditUser;
                case Types.Services.Users.UserRights.UserRightItemType.Users_ViewUserCard:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users_ViewUserCard;
                // Options
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions:
                    // SetupOptions heads the settings group. Its edit and view actions follow, and
                    // the preparation-tool settings permission, which shares the same prefix, is
                    // listed near the end of the switch.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions;
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_EditOptions:
                    // The edit and view options are separate permissions, each with its own name
                    // resource.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_EditOptions;
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_ViewOptions:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_ViewOptions;
                // Mechanical system 
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_MechanicalSystem:
                    // The mechanical-system variant of create sits apart from the other create
                    // variants, under its own comment, but shares the Systems_CreateSystem_ prefix
                    // and follows the same mapping; its place in the switch has no effect on the
                    // result.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_MechanicalSystem;
                // Import system
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ImportSystem:
                    // Import has a general permission and a file-specific variant, and each gets
                    // its own label, so showing both in a list gives two distinct texts.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ImportSystem;
                // The enum member and the resource key are spelled the same here.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ImportSystem_MOX_File:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ImportSystem_MOX_File;
                // Backup system
                case Types.Services.Users.UserRights.UserRightItemType.Systems_BackupRestore:
                    // BackupRestore, BackupLockSystem and RestoreLockSystem are three separate
                    // values, each with its own label. The combined value does not reuse or join
                    // the labels of the other two.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_BackupRestore;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_BackupLockSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_BackupLockSystem;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_RestoreLockSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_RestoreLockSystem;
                // HandInOuts
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts:
                    // The hand-out header and each hand-out action have separate name resources.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_HandOut:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_HandOut;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_HandIn:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_HandIn;
                // Changing the hand-in date and printing reminders are two more actions under the
                // HandInOuts prefix, each one value mapped to one key of the same name.
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_ChangeHandInDate:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_ChangeHandInDate;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_PrintReminders:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_PrintReminders;
                // Key Holders
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders:
                    // The key-holder header and each key-holder action have separate name
                    // resources.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_CreateKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_CreateKeyHolder;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_ViewKeyHolderList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_ViewKeyHolderList;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_DeleteKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_DeleteKeyHolder;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_EditKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_EditKeyHolder;
                // Import, enable/disable, set allowed system and the system wizard complete the
                // key-holder actions; in this switch, the key for each equals the member name.
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_Import:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_Import;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_EnableDisableKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_EnableDisableKeyHolder;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_SetAllowedSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_SetAllowedSystem;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_SystemWizard:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_SystemWizard;
                // Hand in out Information
                case Types.Services.Users.UserRights.UserRightItemType.HandInOut_Information:
                    // HandInOut_Information uses the singular HandInOut prefix, so it is not one
                    // of the HandInOuts cases above despite the similar name. Its key is spelled
                    // the same singular way, and a search for the plural prefix will miss it.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOut_Information;
                // Wipecenter
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_WipeCenter:
                    // WipeCenter carries the OtherFunctions_ prefix but is listed here rather than
                    // with that group; its position has no effect on the result.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_WipeCenter;
                // Systems
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ExportSIQFile:
                    // Export and reprogramming are two more Systems_ members listed apart from the
                    // rest of that group, each with its own key.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ExportSIQFile;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ReprogramElements:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ReprogramElements;
                // Other Functions
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_ShowPinPuk:
                    // ShowPinPuk is written in mixed case, unlike CKeys_ShowPINPUKList in
                    // capitals. C# identifiers are case-sensitive, so both enum members and both
                    // keys must be typed exactly as shown, and the two are never interchangeable.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_ShowPinPuk;

                // The settings, product and installation permissions below are listed without
                // group comments but follow the same pattern: one enum member maps to one resource
                // key of the same name.
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_ManagePreparationToolSettings:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_ManagePreparationToolSettings;
                // ElectronicProducts heads a group with create/modify, delete, the matching
                // mapping-rule actions and a preselected-management action, each mapped by
                // identical name to its key.
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_CreateModify:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_CreateModify;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_CreateModifyMappingRules:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_CreateModifyMappingRules;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_Delete:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_Delete;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_DeleteMappingRules:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_DeleteMappingRules;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_ManagePreselected:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_ManagePreselected;
                // Installations is a header with create/modify and two RKeys actions, manage and
                // program, each a separate value with its own key.
                case Types.Services.Users.UserRights.UserRightItemType.Installations:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_CreateModify:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_CreateModify;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_ManageRKeys:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_ManageRKeys;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_ProgramRKeys:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_ProgramRKeys;



                // The parameter is an enum, a value type, so null cannot arrive here; this branch
                // is the method's only path that fails instead of returning a resource property.
                default:
                    // Any enum value without a case above ends here, including integers cast to
                    // the enum that match no declared member. Callers therefore get either a
                    // string or this exception, never a null or empty fallback from this method. A
                    // newly added permission must get a case here before it is shown, or listing
                    // it will throw.
                    throw new CustomExceptions.Entities.Users.UserRights.UserRightNameNotDefinedException(type);
            }
        }
        /// <summary>
        /// Returns the description text of a permission, using the same set of cases as the name
        /// lookup. Keep both switches covering the same permissions: a value missing from only one
        /// of them produces a name with no description, or the reverse, and the missing side throws
        /// at run time.
        /// </summary>
        public static string UserRightTypeToDescription(Types.Services.Users.UserRights.UserRightItemType type)
        {
            // As in the name lookup, the order of cases has no effect on the result and each label
            // may appear only once. The group comments mirror those of the name switch, which
            // makes it easier to check that both switches cover the same permissions.
            switch (type)
            {
                // Cylinders
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders:
                    // Description keys are formed from the name key plus a _Description suffix:
                    // the Cylinders header reads Cylinders_Description, and
                    // Cylinders_CreateCylinder reads Cylinders_CreateCylinder_Description. The
                    // same enum case therefore reaches two different resource properties in the
                    // two methods, and both keys must exist in the resource group for the build to
                    // succeed.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_CreateCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_CreateCylinder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_DeleteCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_DeleteCylinder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_EditCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_EditCylinder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ProgramCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ProgramCylinder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ReplaceCylinder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ReplaceCylinder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Cylinders_ViewCylinderList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Cylinders_ViewCylinderList_Description;
                // Keys
                case Types.Services.Users.UserRights.UserRightItemType.Keys:
                    // The Keys group follows the suffix rule. Here the view-list case comes after
                    // delete and edit, the reverse of the name switch, which has no effect on
                    // results.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_CreateKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_CreateKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ProgramKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ProgramKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ReplaceKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ReplaceKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_DeleteKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_DeleteKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_EditKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_EditKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Keys_ViewKeyList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Keys_ViewKeyList_Description;
                // Programming keys
                case Types.Services.Users.UserRights.UserRightItemType.CKeys:
                    // Each programming-key case below, including the PIN/PUK list and both replace
                    // actions, reads the key formed from the name key plus _Description.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ProgramCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ProgramCKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ReplaceMasterCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ReplaceMasterCKey_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ShowPINPUKList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ShowPINPUKList_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Create:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Create_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Delete:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Delete_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_Edit:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_Edit_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ViewCKeyList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ViewCKeyList_Description;
                case Types.Services.Users.UserRights.UserRightItemType.CKeys_ReplaceCKey:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.CKeys_ReplaceCKey_Description;
                // RemotePDs
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_ViewRemotePDList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_ViewRemotePDList;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_CreateRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_CreateRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_EditRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_EditRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_DeleteRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_DeleteRemotePD;
                case Types.Services.Users.UserRights.UserRightItemType.RemotePD_ProgramRemotePD:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.RemotePD_ProgramRemotePD;
                // LockCharts
                case Types.Services.Users.UserRights.UserRightItemType.LockChart:
                    // The LockChart header and its view and edit actions read suffixed keys, for
                    // example LockChart_ViewLockChart_Description for the view action.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart_Description;
                case Types.Services.Users.UserRights.UserRightItemType.LockChart_ViewLockChart:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart_ViewLockChart_Description;
                case Types.Services.Users.UserRights.UserRightItemType.LockChart_EditLockChart:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.LockChart_EditLockChart_Description;
                // None
                case Types.Services.Users.UserRights.UserRightItemType.None:
                    // None has a description of its own, so both lookups return text for it and
                    // neither reaches its default branch.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.None_Description;
                // Other functions
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions:
                    // The first four OtherFunctions cases read suffixed keys; the later members of
                    // that group appear near the end of this switch.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_Description;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_ChangePin:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_ChangePin_Description;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_PrintCustomerInformation:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_PrintCustomerInformation_Description;
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_PrintResellerInformation:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_PrintResellerInformation_Description;
                // Root
                case Types.Services.Users.UserRights.UserRightItemType.Root:
                    // Root reads Root_Description, so, like None, it never reaches the exception
                    // in either method.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Root_Description;
                // System
                case Types.Services.Users.UserRights.UserRightItemType.Systems:
                    // The Systems header and its general create permission read suffixed keys, as
                    // do the create variants that follow.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_Description;
                // Each variant for creating a kind of system has its own description resource,
                // apart from the general create permission.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_CLIQGoSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_CLIQGoSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_CLIQSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_CLIQSystem_Description;
                // Upload and show-project-name come before delete, edit, open and release here, a
                // different order from the name switch that changes no result.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_UploadToDCS:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_UploadToDCS_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ShowProjectName:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ShowProjectName_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_DeleteSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_DeleteSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_EditSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_EditSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_OpenSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_OpenSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ReleaseSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ReleaseSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ViewSystemList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ViewSystemList_Description;
                // Users
                case Types.Services.Users.UserRights.UserRightItemType.Users:
                    // Users, edit user and view user card each read the key with the _Description
                    // suffix.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Users_EditUser:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users_EditUser_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Users_ViewUserCard:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Users_ViewUserCard_Description;
                // Setup options
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions:
                    // The settings header and its edit and view actions read suffixed keys such as
                    // SetupOptions_EditOptions_Description.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_Description;
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_EditOptions:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_EditOptions_Description;
                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_ViewOptions:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_ViewOptions_Description;
                // Mechanical system 
                case Types.Services.Users.UserRights.UserRightItemType.Systems_CreateSystem_MechanicalSystem:
                    // The mechanical-system create variant reads its description key under the
                    // same suffix rule as the other create variants, even though it is listed away
                    // from them.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_CreateSystem_MechanicalSystem_Description;
                // Import system
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ImportSystem:
                    // The general import permission reads Systems_ImportSystem_Description; its
                    // file variant follows under its own key.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ImportSystem_Description;
                // The resource key for this description drops the underscore found in the enum
                // member name, so the two must be matched by hand if either one is renamed.
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ImportSystem_MOX_File:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ImportSystem_MOXFile_Description;
                // Backup system
                case Types.Services.Users.UserRights.UserRightItemType.Systems_BackupRestore:
                    // All three backup-related values read suffixed keys built from their own
                    // member names.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_BackupRestore_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_BackupLockSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_BackupLockSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_RestoreLockSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_RestoreLockSystem_Description;
                // HandInOuts
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts:
                    // The HandInOuts header and its four actions read suffixed keys, in the same
                    // order as in the name switch.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_Description;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_HandOut:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_HandOut_Description;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_HandIn:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_HandIn_Description;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_ChangeHandInDate:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_ChangeHandInDate_Description;
                case Types.Services.Users.UserRights.UserRightItemType.HandInOuts_PrintReminders:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOuts_PrintReminders_Description;
                // Key Holders
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders:
                    // The create, view-list, delete, edit, import, enable/disable and
                    // set-allowed-system key-holder cases read the name key plus _Description.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_CreateKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_CreateKeyHolder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_ViewKeyHolderList:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_ViewKeyHolderList_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_DeleteKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_DeleteKeyHolder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_EditKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_EditKeyHolder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_Import:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_Import_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_EnableDisableKeyHolder:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_EnableDisableKeyHolder_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_SetAllowedSystem:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_SetAllowedSystem_Description;
                case Types.Services.Users.UserRights.UserRightItemType.KeyHolders_SystemWizard:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.KeyHolders_SystemWizard_Descrition;
                // Hand in out Information
                case Types.Services.Users.UserRights.UserRightItemType.HandInOut_Information:
                    // The singular HandInOut_Information value reads
                    // HandInOut_Information_Description, separate from the HandInOuts group above.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.HandInOut_Information_Description;
                // Wipecenter
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_WipeCenter:
                    // WipeCenter reads OtherFunctions_WipeCenter_Description under the suffix
                    // rule, even though it is listed apart from its group.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_WipeCenter_Description;
                // Systems
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ExportSIQFile:
                    // Export reads its description under the suffix rule, built from its full
                    // member name.
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ExportSIQFile_Description;
                case Types.Services.Users.UserRights.UserRightItemType.Systems_ReprogramElements:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Systems_ReprogramElementsDescription;
                // Other Functions
                case Types.Services.Users.UserRights.UserRightItemType.OtherFunctions_ShowPinPuk:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.OtherFunctions_ShowPinPuk;

                case Types.Services.Users.UserRights.UserRightItemType.SetupOptions_ManagePreparationToolSettings:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.SetupOptions_ManagePreparationToolSettings;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_CreateModify:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_CreateModify;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_CreateModifyMappingRules:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_CreateModifyMappingRules;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_Delete:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_Delete;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_DeleteMappingRules:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_DeleteMappingRules;
                case Types.Services.Users.UserRights.UserRightItemType.ElectronicProducts_ManagePreselected:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.ElectronicProducts_ManagePreselected;
                case Types.Services.Users.UserRights.UserRightItemType.Installations:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_CreateModify:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_CreateModify;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_ManageRKeys:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_ManageRKeys;
                case Types.Services.Users.UserRights.UserRightItemType.Installations_ProgramRKeys:
                    return Strings.StringHelper.StringGroups.StringGroup_UserRights.Installations_ProgramRKeys;

                // As in the name lookup, the parameter cannot be null, and every case above
                // returns a resource property; this branch is the only other way out of the
                // method.
                default:
                    // Any value without a case in this switch ends here, including integers cast
                    // to the enum that match no declared member. This exception type differs from
                    // the one the name lookup throws, so a handler can tell which of the two
                    // lookups lacked an entry. A newly added permission needs a case in both
                    // switches; adding it to only one makes the other throw.
                    throw new CustomExceptions.Entities.Users.UserRights.UserRightDescriptionNotDefinedException(type);
            }
        }
    }

}
