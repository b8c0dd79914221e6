using Interfaces.UI.ContextOptions;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The context menus of the key, cylinder and programming device lists.
    /// </summary>
    public partial class ContextMenuService
    {
        private IContextOptionCollection AddContextMenuToKeyList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();
            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.KeyList;
            coll.Add(NewContextOption(ContextOptionType.ContextMenuMarkAllForProgramming));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ReprogramKey));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DeleteSelected));
            _ContextOptionCollection = coll;
            return coll;
        }

        private IContextOptionCollection AddContextMenuToCylinderList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();
            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.CylinderList;
            coll.Add(NewContextOption(ContextOptionType.ContextMenuMarkAllForProgramming));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ReprogramElement));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DeleteSelected));
            _ContextOptionCollection = coll;
            return coll;
        }

        private IContextOptionCollection AddContextMenuToPDList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();
            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.PrintingDeviceList;
            coll.Add(NewContextOption(ContextOptionType.ShowPDCard));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DeleteSelectedPDs));
            _ContextOptionCollection = coll;
            return coll;
        }
    }
}
