/*
 * Field identifiers grouped by list or screen through their prefix. Each group is a run whose
 * first value is set explicitly while the rest follow implicitly, so groups interleave in number
 * order. No two members share a value, from Unknown at 0 up to UserNameField at 346, so each value
 * maps back to exactly one name. Any new member needs a number no run covers, and inserting a line
 * inside a run renumbers every implicit member after it.
 */
namespace Types.Services.Customization.Fields
{
    /// <summary>
    /// Taken numbers are 0–144, 147–148, 153–161, 163–268, 276–281, 286–290, 293–328 and 335–346;
    /// everything else up to 346 is free.
    /// </summary>
    public enum DataModelField
    {
        /// <summary>
        /// Unknown takes 0 implicitly, so default(DataModelField) reads as Unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// RowPos comes before the Systems run, so Systems_ID must set 1 explicitly: left implicit
        /// it would become 7 and equal Users_ID.
        /// </summary>
        RowPos = 6,

        // Systems
        Systems_ID = 1,
        /// <summary>
        /// The Systems run goes 2 to 5 here, ending one below RowPos.
        /// </summary>
        Systems_SystemNo,
        Systems_Project,
        Systems_Installation,
        Systems_SystemType,
        /// <summary>
        /// The UseInfo fields take 42–44, between KeyholderList (ending at 41) and KeyList_Lost
        /// (45).
        /// </summary>
        Systems_UseInfo_InUse = 42,
        Systems_UseInfo_User,
        Systems_UseInfo_InUseSince,
        
        // Systems (optional start)
        Systems_CaseNo = 143,
        // Systems (optional end)

        // Users
        Users_ID = 7,
        /// <summary>
        /// Users run 7–15, ending just below KeyList_ID at 16.
        /// </summary>
        Users_UserType,
        Users_Username,
        Users_Name_Titulation,
        Users_Name_Name,
        Users_Name_Middlename,
        Users_Name_Surname,
        Users_Name_Suffix,
        Users_Name_CompleteName,
        /// <summary>
        /// Active and LoggedIn fill 23–24, between KeyList (ending at 22) and KeyholderList
        /// (starting at 25).
        /// </summary>
        Users_Active = 23,
        Users_LoggedIn,

        // Users (optional start)
        Users_ContactInformation = 153,
        // Users (optional end)

        // KeyList
        KeyList_ID = 16,
        /// <summary>
        /// KeyList runs 16–22, from KeyList_ID to MechanicalNode.
        /// </summary>
        KeyList_ElementType,
        KeyList_Name,
        KeyList_Marking,
        KeyList_AlternativeMarking,
        KeyList_CreationPlace,
        KeyList_MechanicalNode,
        /// <summary>
        /// Lost and Broken take 45–46, just below CylinderList_ID at 47.
        /// </summary>
        KeyList_Lost = 45,
        KeyList_Broken,

        // KeyList (optional start)
        KeyList_KeyHolder = 88,
        /// <summary>
        /// With KeyList_KeyHolder at 88, Deleted and Locking take 147–148; 145–146 and 149–152 stay
        /// free.
        /// </summary>
        KeyList_Deleted = 147,
        KeyList_Locking,
        // KeyList (optional end)

        KeysThatOpenCyl_SimpleColumn = 336,

        // Downloaders
        DownloadersList_DownloaderTypeNode = 120,
        /// <summary>
        /// Downloaders run 120–134, with CreationInfo and VersionInfo each numbered just before
        /// their subfields.
        /// </summary>
        DownloadersList_DownloaderType,
        DownloadersList_ID,
        DownloadersList_Name,
        DownloadersList_Filename,
        DownloadersList_Active,
        DownloadersList_Assigned,
        DownloadersList_CreationInfo,
        DownloadersList_CreationInfo_Mode,
        DownloadersList_CreationInfo_Username,
        DownloadersList_CreationInfo_DateTime,
        DownloadersList_VersionInfo,
        DownloadersList_VersionInfo_Major,
        DownloadersList_VersionInfo_Minor,
        DownloadersList_VersionInfo_Stamp,

        // KeyListCLIQ
        KeyListCLIQ_ID = 211,
        KeyListCLIQ_ElementType,
        KeyListCLIQ_Name,
        KeyListCLIQ_Marking,
        KeyListCLIQ_AlternativeMarking,
        KeyListCLIQ_CreationPlace,
        KeyListCLIQ_MechanicalNode,

        // KeyListCLIQ (optional start)
        KeyListCLIQ_CLIQNode = 218,
        /// <summary>
        /// CLIQNode sets 218, the value it would take implicitly anyway; this run ends at 225,
        /// below CylinderListCLIQ_ID at 226.
        /// </summary>
        KeyListCLIQ_KeyGroupType,
        KeyListCLIQ_Deleted,
        KeyListCLIQ_Locking,
        KeyListCLIQ_CLIQIdentity,
        KeyListCLIQ_CLIQProgrammingMode,
        KeyListCLIQ_CLIQProgrammingDateTime,
        KeyListCLIQ_CLIQProgrammingSerialNumber,
        // KeyListCLIQ (optional end)

        // KeyListCLIQGo
        KeyListCLIQGo_ID = 241,
        /// <summary>
        /// KeyListCLIQGo takes 241–245, with no ElementType or MechanicalNode fields.
        /// </summary>
        KeyListCLIQGo_Name,
        KeyListCLIQGo_Marking,
        KeyListCLIQGo_AlternativeMarking,
        KeyListCLIQGo_CreationPlace,

        // KeyListCLIQGoOptional (optional start)
        KeyListCLIQGo_Deleted = 246,
        /// <summary>
        /// Deleted sets 246, matching the implicit continuation; the run ends at 251, below
        /// UsersAdminTool_ID.
        /// </summary>
        KeyListCLIQGo_Locking,
        KeyListCLIQGo_CLIQIdentity,
        KeyListCLIQGo_CLIQProgrammingMode,
        KeyListCLIQGo_CLIQProgrammingDateTime,
        KeyListCLIQGo_CLIQProgrammingSerialNumber,
        // KeyListCLIQGoOptional (optional end)

        // KeyListKeyHolderCard
        KeyListKeyHolderCard_ID = 107,
        /// <summary>
        /// KeyListKeyHolderCard runs 107–117, from ID to HandOutDate.
        /// </summary>
        KeyListKeyHolderCard_IDInstallation,
        KeyListKeyHolderCard_IDSystem,
        KeyListKeyHolderCard_IDMechanicalPosition,
        KeyListKeyHolderCard_Name,
        KeyListKeyHolderCard_Marking,
        KeyListKeyHolderCard_AlternativeMarking,
        KeyListKeyHolderCard_CreationPlace,
        KeyListKeyHolderCard_Lost,
        KeyListKeyHolderCard_Broken,
        KeyListKeyHolderCard_HandOutDate,
        // KeyListKeyHolderCard (optional start)
        CurrentKeyListKeyHolderCard_EstimatedHandInDate = 118,
        /// <summary>
        /// The two hand-in dates take 118–119, ending just below the Downloaders type node at 120.
        /// </summary>
        HistoricKeyListKeyHolderCard_RealHandInDate = 119,
        // KeyListKeyHolderCard (optional end)

        // KeyholderListKeyCard
        KeyholderListKeyCard_ID = 89,
        /// <summary>
        /// KeyholderListKeyCard takes 89–92, and its optional fields take 93–99, below
        /// DailyWorkKeyList_ID at 100.
        /// </summary>
        KeyholderListKeyCard_Name_CompleteName,
        KeyholderListKeyCard_Number,
        KeyholderListKeyCard_KeyHolderType,

        // KeyholderListKeyCard (optional start)
        KeyholderListKeyCard_Organization = 93,
        KeyholderListKeyCard_WorkPlace,
        KeyholderListKeyCard_Department,
        KeyholderListKeyCard_Office,
        KeyholderListKeyCard_Profession,
        KeyholderListKeyCard_HandInDateTime,
        KeyholderListKeyCard_HandOutDateTime,
        // KeyholderListKeyCard (optional end)

        // KeyholderList
        KeyholderList_Installation = 25,
        /// <summary>
        /// KeyholderList runs 25–41 from Installation to Name_CompleteName.
        /// </summary>
        KeyholderList_ID,
        KeyholderList_Name,
        KeyholderList_KeyHolderType,
        KeyholderList_Image,
        KeyholderList_Signature,
        KeyholderList_ContactInformation,
        KeyholderList_StartDateTime,
        KeyholderList_EndDateTime,
        KeyholderList_Organization,
        KeyholderList_WorkPlace,
        KeyholderList_Department,
        KeyholderList_Office,
        KeyholderList_Profession,
        KeyholderList_Active,
        KeyholderList_Number,
        KeyholderList_Name_CompleteName,
        /// <summary>
        /// 63 is the only free slot between CylinderList (ending at 62) and SystemKeyList_ID (64).
        /// </summary>
        KeyholderList_AllowAllSystems = 63,

        // CylinderList
        CylinderList_ID = 47,
        /// <summary>
        /// CylinderList runs 47–62, from ID to SideTypeB.
        /// </summary>
        CylinderList_Name,
        CylinderList_SecondName,
        CylinderList_Marking,
        CylinderList_AlternativeMarking,
        CylinderList_Color,
        CylinderList_Locktype,
        CylinderList_Location,
        CylinderList_LengthA,
        CylinderList_LengthB,
        CylinderList_Broken,
        CylinderList_CreationPlace,
        CylinderList_InstalledStatus,
        CylinderList_SideTypes,
        CylinderList_SideTypeA,
        CylinderList_SideTypeB,

        /// <summary>
        /// This member and KeysThatOpenCyl_SimpleColumn take 335–336, just above the free 329–334.
        /// </summary>
        CylindersOpenedByKey_SimpleColumn = 335,

        // CylinderListCLIQ
        CylinderListCLIQ_ID = 226,
        /// <summary>
        /// CylinderListCLIQ runs 226–240; without a Broken member, it has 15 fields against
        /// CylinderList's 16.
        /// </summary>
        CylinderListCLIQ_Name,
        CylinderListCLIQ_SecondName,
        CylinderListCLIQ_Marking,
        CylinderListCLIQ_AlternativeMarking,
        CylinderListCLIQ_Color,
        CylinderListCLIQ_Locktype,
        CylinderListCLIQ_Location,
        CylinderListCLIQ_LengthA,
        CylinderListCLIQ_LengthB,
        CylinderListCLIQ_CreationPlace,
        CylinderListCLIQ_InstalledStatus,
        CylinderListCLIQ_SideTypes,
        CylinderListCLIQ_SideTypeA,
        CylinderListCLIQ_SideTypeB,

        // SystemKeyList
        SystemKeyList_RowPos = 87,
        /// <summary>
        /// RowPos at 87 is listed first, so SystemKeyList_ID needs its own 64: left implicit it
        /// would become 88 and equal KeyList_KeyHolder.
        /// </summary>
        SystemKeyList_ID = 64,
        /// <summary>
        /// The run reaches SystemnNode at 75, one below OverdueKeyList_ID.
        /// </summary>
        SystemKeyList_ElementType,
        SystemKeyList_Name,
        SystemKeyList_Marking,
        SystemKeyList_AlternativeMarking,
        SystemKeyList_CreationPlace,
        SystemKeyList_MechanicalNode,
        SystemKeyList_Lost,
        SystemKeyList_Broken,
        SystemKeyList_SystemNo,
        SystemKeyList_Project,
        SystemKeyList_SystemnNode,

        // OverdueKeyList
        OverdueKeyList_ID = 76,
        /// <summary>
        /// OverdueKeyList runs 76–86, ending below SystemKeyList_RowPos at 87.
        /// </summary>
        OverdueKeyList_SystemnNode,
        OverdueKeyList_SystemNo,
        OverdueKeyList_Project,
        OverdueKeyList_MechanicalNode,
        OverdueKeyList_CreationPlace,
        OverdueKeyList_ElementType,
        OverdueKeyList_Lost,
        OverdueKeyList_Broken,
        OverdueKeyList_Name,
        OverdueKeyList_Marking,

        // OverdueKeyList (optional start)
        OverdueKeyList_KeyHolder = 144,
        // OverdueKeyList (optional end)

        // DailyWorkKeyList

        DailyWorkKeyList_IDInstallation = 135, // optional

        /// <summary>
        /// ID is 100, and SystemNo, Project and CreationPlace follow at 101–103.
        /// </summary>
        DailyWorkKeyList_ID = 100,
        DailyWorkKeyList_SystemNo,
        DailyWorkKeyList_Project,
        DailyWorkKeyList_CreationPlace,
        /// <summary>
        /// 136 breaks the run, so Name must set 104 to resume after CreationPlace at 103; left
        /// implicit it would become 137 and equal HandOutDate.
        /// </summary>
        DailyWorkKeyList_IDMechanicalPosition = 136, // optional
        DailyWorkKeyList_Name = 104,
        DailyWorkKeyList_Marking,
        DailyWorkKeyList_AlternativeMarking,
        /// <summary>
        /// The optional fields hold explicit values 135–142, with Overdue at 142 just below
        /// Systems_CaseNo.
        /// </summary>
        DailyWorkKeyList_HandOutDate = 137, // optional
        DailyWorkKeyList_EstimatedHandInDate = 138, // optional
        DailyWorkKeyList_HandOut = 139, // optional
        DailyWorkKeyList_HandIn = 140, // optional
        DailyWorkKeyList_HandInDateTime_Changed = 141, // optional
        DailyWorkKeyList_Overdue = 142, // optional

        // CKeyList

        CKeyList_ID = 154,
        /// <summary>
        /// CKeyList runs 154–158, below PDList_Node at 159.
        /// </summary>
        CKeyList_CKeyType,
        CKeyList_Name,
        CKeyList_Marking,
        CKeyList_AlternativeMarking,
        /// <summary>
        /// Deleted and Locking take 286–287, between DatabaseUpdateList (ending at 281) and
        /// InstallationList_AACompanyCode (288).
        /// </summary>
        CKeyList_Deleted = 286, // optional
        CKeyList_Locking, // optional

        // PDList

        PDList_Node = 159,
        /// <summary>
        /// ID and ElementType follow PDList_Node at 159, taking 160 and 161.
        /// </summary>
        PDList_ID,
        PDList_ElementType,
        /// <summary>
        /// Name sets 163, so 162 stays free; the run ends at 171, below Bootloaders at 172.
        /// </summary>
        PDList_Name = 163,
        PDList_Label,
        PDList_Marking,
        PDList_Deleted, // optional
        PDList_Locking, // optional
        PDList_CLIQIdentity, 
        PDList_CLIQProgrammingMode, 
        PDList_CLIQProgrammingDateTime,
        PDList_CLIQProgrammingSerialNumber,
        /// <summary>
        /// These two fields take 187–188, between Bootloaders (ending at 186) and Firmwares
        /// (starting at 189).
        /// </summary>
        PDList_CLIQProgrammingAlternativeFCodesUsed = 187, // optional
        PDList_CLIQProgrammingMACAddress, // optional

        // BootloadersList
        BootloadersList_BootloaderTypeNode = 172,
        /// <summary>
        /// Bootloaders follow the Downloaders layout and run 172–186.
        /// </summary>
        BootloadersList_BootloaderType,
        BootloadersList_ID,
        BootloadersList_Name,
        BootloadersList_Filename,
        BootloadersList_Active,
        BootloadersList_Assigned,
        BootloadersList_CreationInfo,
        BootloadersList_CreationInfo_Mode,
        BootloadersList_CreationInfo_Username,
        BootloadersList_CreationInfo_DateTime,
        BootloadersList_VersionInfo,
        BootloadersList_VersionInfo_Major,
        BootloadersList_VersionInfo_Minor,
        BootloadersList_VersionInfo_Stamp,

        // FirmwaresList
        FirmwaresList_FirmwareTypeNode = 189,
        /// <summary>
        /// FirmwaresList runs 189–193 up to Filename.
        /// </summary>
        FirmwaresList_FirmwareType,
        FirmwaresList_ID,
        FirmwaresList_Name,
        FirmwaresList_Filename,

        /// <summary>
        /// Deleted sets 194, matching the implicit continuation; the run goes unbroken to
        /// SupportDelayLockOptions at 210.
        /// </summary>
        FirmwaresList_Deleted = 194,
        FirmwaresList_Active,
        FirmwaresList_Assigned,

        FirmwaresList_CreationInfo,
        FirmwaresList_CreationInfo_Mode,
        FirmwaresList_CreationInfo_Username,
        FirmwaresList_CreationInfo_DateTime,

        FirmwaresList_VersionInfo,
        FirmwaresList_VersionInfo_Major,
        FirmwaresList_VersionInfo_Minor,
        FirmwaresList_VersionInfo_Stamp,

        /// <summary>
        /// Features is 205, and its five flags take 206–210.
        /// </summary>
        FirmwaresList_Features,
        FirmwaresList_Features_SupportRemotePDAlternativeFCodes,
        FirmwaresList_Features_SupportCLIQGO,
        FirmwaresList_Features_Unreleased,
        FirmwaresList_Features_SupportSequenceLock,
        FirmwaresList_Features_SupportDelayLockOptions, // optional
        /// <summary>
        /// This member takes 289, between InstallationList's AACompanyCode (288) and IsMaster
        /// (290).
        /// </summary>
        FrimwaresList_Features_RemotePDOptions = 289,

        // UsersAdminTool
        UsersAdminTool_ID = 252,
        /// <summary>
        /// UsersAdminTool runs 252–265, extending the Users name fields with contact and
        /// installation fields.
        /// </summary>
        UsersAdminTool_UserType,
        UsersAdminTool_Username,
        UsersAdminTool_Name_Titulation,
        UsersAdminTool_Name_Name,
        UsersAdminTool_Name_Middlename,
        UsersAdminTool_Name_Surname,
        UsersAdminTool_Name_Suffix,
        UsersAdminTool_Name_CompleteName,
        UsersAdminTool_Active,
        UsersAdminTool_LoggedIn,
        UsersAdminTool_ContactInformation,
        UsersAdminTool_Installation_Name,
        UsersAdminTool_Installation_Type,
        /// <summary>
        /// The installation fields take 293–294, leaving 291–292 free.
        /// </summary>
        UsersAdminTool_Installation_ID = 293, // optional
        UsersAdminTool_Installation_AACompanyCode = 294, // optional

        // InstallationList
        InstallationList_ID = 266,
        /// <summary>
        /// InstallationList takes 266–268; 269–275 stay free before DatabaseUpdateList.
        /// </summary>
        InstallationList_Name,
        InstallationList_InstallationType,
        InstallationList_AACompanyCode = 288, // optional
        InstallationList_IsMaster = 290, // optional

        // DatabaseUpdateList
        DatabaseUpdateList_Description = 276,
        /// <summary>
        /// DatabaseUpdateList runs 276–281; 282–285 stay free.
        /// </summary>
        DatabaseUpdateList_SchemaVersion,
        DatabaseUpdateList_Applied,
        DatabaseUpdateList_ReleaseDateTime,
        DatabaseUpdateList_AppliedDateTime,
        DatabaseUpdateList_Username,

        // AAKeyList
        AAKeyList_ID = 295,
        /// <summary>
        /// AAKeyList runs 295–305 here.
        /// </summary>
        AAKeyList_Name,
        AAKeyList_Marking,
        AAKeyList_AlternativeMarking,
        AAKeyList_Pickmarked,
        AAKeyList_AAKeyType,
        AAKeyList_AACompanyCode,
        AAKeyList_CLIQIdentity,
        AAKeyList_CLIQProgrammingMode,
        AAKeyList_CLIQProgrammingDateTime,
        AAKeyList_CLIQProgrammingSerialNumber,
        /// <summary>
        /// UserID sets 306, matching the implicit continuation; the user fields end at 309.
        /// </summary>
        AAKeyList_UserID = 306,
        AAKeyList_UserType,
        AAKeyList_Username,
        AAKeyList_Name_CompleteName,
        /// <summary>
        /// ElectronicProductsList holds 310–322, so these fields resume at 323–324.
        /// </summary>
        AAKeyList_InstallationID = 323,
        AAKeyList_InstallationName,

        // ElectronicProductList
        ElectronicProductsList_ElectronicProductTypeNode = 310,
        /// <summary>
        /// ElectronicProductsList runs 310–322.
        /// </summary>
        ElectronicProductsList_ElectronicProductType,
        ElectronicProductsList_ID,
        ElectronicProductsList_Name,
        ElectronicProductsList_Number,
        ElectronicProductsList_Version,
        ElectronicProductsList_Deleted,
        ElectronicProductsList_Active,
        ElectronicProductsList_Assigned,
        ElectronicProductsList_CreationInfo,
        ElectronicProductsList_CreationInfo_Mode,
        ElectronicProductsList_CreationInfo_Username,
        ElectronicProductsList_CreationInfo_DateTime,

        // CustomerList
        CustomerList_ID = 325,
        /// <summary>
        /// CustomerList takes 325–328.
        /// </summary>
        CustomerList_Name,
        CustomerList_Email,
        CustomerList_MobilePhone,

        // OpenFileDialog
        OpenFileDialog_Name = 337,
        /// <summary>
        /// OpenFileDialog runs 337–341.
        /// </summary>
        OpenFileDialog_DateModified,
        OpenFileDialog_Type,
        OpenFileDialog_Size,
        OpenFileDialog_DateCreated,
        // Other names the callers use.
        UserAAGuidCredentialPlateColor = 342,
        /// <summary>
        /// These take 342–346, so UserNameField holds the highest value.
        /// </summary>
        UserAAGuidCredentialPlateModel = 343,
        UserAAGuidCredentialPlateNumber = 344,
        UserAAGuidCredentialPlateState = 345,
        UserNameField = 346,
    }
}
