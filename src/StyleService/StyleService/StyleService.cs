/*
 * Maps StyleType values to grid row, text box, rich text box and list item container styles taken
 * from the running WPF application's resources. The constructor obtains an empty collection from
 * the class factory's customization services and then fills it through RegisterAllStyles, so every
 * resource lookup happens once, during construction. Afterwards GetStyle only forwards to that
 * collection, and callers cast the stored object to the type they ask for. If any resource key
 * cannot be found, the exception escapes the constructor and no service instance is produced.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Types.Services.Customization.Styles;

namespace StyleService.StyleService
{
    public class StyleService : IStyleService
    {
        /// <summary>
        /// Set once in the constructor from the factory and read by both the StyleCollection
        /// property and GetStyle; nothing in this class assigns it again.
        /// </summary>
        private IStyleCollection _StyleCollection;
        private IClassFactory _ClassFactory;


        public StyleService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // This assignment has to precede RegisterAllStyles, because that method goes through
            // the StyleCollection property; with the order reversed the property would still
            // return null and the first RegisterStyle call would throw a NullReferenceException.
            _StyleCollection = _ClassFactory.Services.Customization.GenerateStyleCollection();
            RegisterAllStyles();
        }


        /// <summary>
        /// Returns the factory that was passed to the constructor.
        /// </summary>
        private IClassFactory ClassFatory
        {
            get { return _ClassFactory; }
        }


        /// <summary>
        /// Exposes the filled collection itself, so callers can read it or register further styles
        /// beyond the ones added in RegisterAllStyles.
        /// </summary>
        public IStyleCollection StyleCollection
        {
            get { return _StyleCollection; }
        }


        /// <summary>
        /// T must match the object stored under the key. FindResource returns object, and the
        /// StyleCollection class shown does no type check when registering, so a mismatch appears
        /// only here, as an InvalidCastException at its cast; a missing key there raises
        /// StyleNotFoundException.
        /// </summary>
        public T GetStyle<T>(StyleType style)
        {
            return _StyleCollection.GetStyle<T>(style);
        }


        /// <summary>
        /// Public and unguarded, so calling it a second time adds every key again; the
        /// StyleCollection class shown throws StyleAlreadyRegisteredException on the first
        /// duplicate, leaving all later lines unrun.
        /// </summary>
        public void RegisterAllStyles()
        {
            // Each line looks up one resource key and stores the result under one StyleType. The
            // lines run in order, so if "RadGridViewRowStyle_DeletedItem" were missing,
            // FindResource would throw on the next line and none of the styles after it would be
            // registered.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_Standard_List_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_Standard_List"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DeletedItem_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DeletedItem"));

            // Resource keys are matched as exact strings against the application's resource
            // dictionaries, so renaming a key in XAML without changing the string here makes the
            // constructor throw.
            StyleCollection.RegisterStyle(StyleType.TextBoxEditable_Style, System.Windows.Application.Current.FindResource("TextBoxEditable"));
            StyleCollection.RegisterStyle(StyleType.TextBoxPersistentEdit_Style, System.Windows.Application.Current.FindResource("TextBoxPersistentEdit"));
            StyleCollection.RegisterStyle(StyleType.TextBoxPersistentEditCenter_Style, System.Windows.Application.Current.FindResource("TextBoxPersistentEditCenter"));
            StyleCollection.RegisterStyle(StyleType.TextBoxPartiallyEditable_Style, System.Windows.Application.Current.FindResource("TextBoxPartiallyEditable"));
            StyleCollection.RegisterStyle(StyleType.TextBoxReadOnly_Style, System.Windows.Application.Current.FindResource("TextBoxReadOnly"));
            StyleCollection.RegisterStyle(StyleType.TextBoxViewer_Style, System.Windows.Application.Current.FindResource("TextBoxViewer"));
            StyleCollection.RegisterStyle(StyleType.TextBoxViewerRight_Style, System.Windows.Application.Current.FindResource("TextBoxViewerRight"));
            StyleCollection.RegisterStyle(StyleType.TextBoxDisabled_Style, System.Windows.Application.Current.FindResource("TextBoxDisabled"));

            // For these three the StyleType name and the resource key read the same, but only the
            // string takes part in the lookup; the enum name is just the key inside the
            // collection.
            StyleCollection.RegisterStyle(StyleType.RichTextBoxPersistentUpdate, System.Windows.Application.Current.FindResource("RichTextBoxPersistentUpdate"));
            StyleCollection.RegisterStyle(StyleType.RichTextBoxStandard, System.Windows.Application.Current.FindResource("RichTextBoxStandard"));
            StyleCollection.RegisterStyle(StyleType.RichTextBoxViewer, System.Windows.Application.Current.FindResource("RichTextBoxViewer"));

            // Enum names and resource keys diverge in this group, for example
            // KeyList_Mechanical_CylinderPosition_Row resolves the key ending in
            // MechanicalPosition, so when editing, match the XAML against the string and not
            // against the enum name.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_Mechanical_CylinderPosition_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_MechanicalPosition"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_Mechanical_Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_MechanicalKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_PickedForDailyWork_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_PickedForDailyWorkRowStyle"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_Electronic_System_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_SystemRowStyle"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_Mechanical_KeyGroup_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_KeyGroup"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyList_Electronic_Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyList_ElectronicKey"));

            // Plain and overlay list box containers sit under separate StyleTypes; a caller picks
            // one by the value it passes to GetStyle, and nothing here falls back from one to the
            // other.
            StyleCollection.RegisterStyle(StyleType.ListBox_Cwm_List_Item_Container, System.Windows.Application.Current.FindResource("SimpleListItemContainerStyle"));
            StyleCollection.RegisterStyle(StyleType.ListBox_Cwm_List_With_Overlay_Item_Container, System.Windows.Application.Current.FindResource("CWMSimpleListItemContainerStyle"));

            // The cylinder list has a single row style, registered on its own.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_Cylinder_Mechanical_Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_CylinderList_Cylinder"));

            // A general key holder row style plus separate employee and visitor variants, each
            // under its own StyleType, so a grid that distinguishes the two holder kinds must
            // request each one explicitly.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyHolder_List_Item_Container, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyHolderList"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyHolder_List_Employee_Container, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyHolderList_Employee"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyHolder_List_Visitor_Container, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_KeyHolderList_Visitor"));

            // Standard and super user rows of the user list are two distinct entries; asking for
            // the super user StyleType never returns the standard style or the other way round.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_UserList_Item_Container, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_UserList"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_SuperUser_UserList_Item_Container, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_SuperUser_UserList"));

            // Overdue key list rows are split into electronic system, mechanical key and
            // mechanical position styles; the resource key for the first ends in System rather
            // than ElectronicSystem.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_OverdueKeyList_ElectronicSystem_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_OverdueKeyList_System"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_OverdueKeyList_MechanicalKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_OverdueKeyList_MechanicalKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_OverdueKeyList_MechanicalPosition_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_OverdueKeyList_MechanicalPosition"));

            // The NotAllowed and Allowed rows of the systems per key holder list form a pair, and
            // both keys must exist, because a missing one stops construction just like any other
            // line.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyHolder_SystemsPerKeyholder_NotAllowed_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_SystemsPerKeyHolderList_NotAllowed"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_KeyHolder_SystemsPerKeyholder_Allowed_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_SystemsPerKeyHolderList_Allowed"));

            // Four downloader entries, Node and plain variants for ASIC2 and for SMB; each variant
            // has its own resource, so changing one does not affect its partner.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DownloaderList_NodeASIC2_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DownloaderList_NodeASIC2"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DownloaderList_NodeSMB_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DownloaderList_NodeSMB"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DownloaderList_ASIC2_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DownloaderList_ASIC2"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DownloaderList_SMB_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DownloaderList_SMB"));

            // Four bootloader entries follow the same Node and plain pattern, for wall and mobile
            // PD rows.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_BootloaderList_NodeWallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_BootloaderList_NodeWallPD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_BootloaderList_NodeMobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_BootloaderList_NodeMobilePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_BootloaderList_WallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_BootloaderList_WallPD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_BootloaderList_MobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_BootloaderList_MobilePD"));

            // Four daily work row states, each with its own resource; the spelling inside both the
            // enum name and the key string on this line has to stay identical to the XAML key.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DailyWorkKeyList_CurrentlyInPossesion_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DailyWorkKeyList_CurrentlyInPossesion"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DailyWorkKeyList_HandOut_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DailyWorkKeyList_HandOut"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DailyWorkKeyList_HandIn_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DailyWorkKeyList_HandIn"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_DailyWorkKeyList_EstimatedHandInChanged_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_DailyWorkKeyList_EstimatedHandInChanged"));

            // The PD list is registered as three pairs, a Node row and an item row each for local,
            // wall and mobile PDs.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_LocalPDNode_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_LocalPDNode"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_LocalPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_LocalPD"));

            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_WallPDNode_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_WallPDNode"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_WallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_WallPD"));

            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_MobilePDNode_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_MobilePDNode"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_PDList_MobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_PDList_MobilePD"));

            // The C key list uses one row style, whose resource key keeps the trailing _Row of the
            // enum name.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_CKeyList_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_CKeyList_Row"));

            // Twelve firmware list entries: seven Node variants here down to NodeWallPD, then five
            // plain variants, each Node entry paired with its own resource.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeASIC2_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeASIC2"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeASIC2SystemKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeASIC2SystemKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeASIC2Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeASIC2Key"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeASIC2Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeASIC2Cylinder"));
            // NodeExternalPD resolves the resource named NodeRemotePD, so a text search for either
            // term finds only one side of this mapping.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeExternalPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeRemotePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeMobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeMobilePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_NodeWallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_NodeWallPD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_ASIC2SystemKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_ASIC2SystemKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_ASIC2Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_ASIC2Key"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_ASIC2Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_ASIC2Cylinder"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_MobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_MobilePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_FirmwareList_WallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_FirmwareList_WallPD"));

            // Admin tool rows, one StyleType each for user, super user, node and admin.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_AdminToolList_User_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_AdminToolUser"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_AdminToolList_SuperUser_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_AdminToolSuperUser"));
            // Node and Admin rows both resolve "RadGridViewRowStyle_AdminToolAdmin"; the
            // collection is keyed by StyleType, so two StyleTypes may hold the same resource,
            // whereas repeating a StyleType is what the StyleCollection class shown rejects.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_AdminToolList_Node_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_AdminToolAdmin"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_AdminToolList_Admin_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_AdminToolAdmin"));


            // Fifteen electronic product list entries: seven Node variants, three SubNode variants
            // for system keys, keys and cylinders, and five plain variants, each StyleType tied to
            // its own resource key.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeASIC2_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeASIC2"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeASIC2SystemKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeASIC2SystemKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_SubNodeASIC2SystemKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_SubNodeASIC2SystemKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeASIC2Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeASIC2Key"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_SubNodeASIC2Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_SubNodeASIC2Key"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeASIC2Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeASIC2Cylinder"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_SubNodeASIC2Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_SubNodeASIC2Cylinder"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeRemotePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeRemotePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeMobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeMobilePD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_NodeWallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_NodeWallPD"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_ASIC2SystemKey_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_ASIC2SystemKey"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_ASIC2Key_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_ASIC2Key"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_ASIC2Cylinder_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_ASIC2Cylinder"));
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_MobilePD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_MobilePD"));
            // Last registration; once it returns the constructor finishes, and GetStyle can then
            // serve every StyleType added in this method.
            StyleCollection.RegisterStyle(StyleType.RadGridViewRow_ElectronicProductList_WallPD_Row, System.Windows.Application.Current.FindResource("RadGridViewRowStyle_ElectronicProductList_WallPD"));
        }
    }
}
