using Interfaces.UI.ContextOptions;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The Edit categories of the key and cylinder lists' fast buttons.
    /// </summary>
    public partial class FastButtonsService
    {
        private void AddEditCategoryToKeyList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            IContextOption KeyTypeOptions = NewContextOption(ContextOptionType.KeyType).SetParent(category);
            category.SubItems.Add(KeyTypeOptions);
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.PaintKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.ChipKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.IbuttonKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.BackList).SetParent(KeyTypeOptions));

            category.SubItems.Add(NewContextOption(ContextOptionType.SetCPBit).SetParent(category));
        }

        private void AddEditCategoryToCylinderList()
        {
            IContextOption category = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(category);

            category.SubItems.Add(NewContextOption(ContextOptionType.SetChecked).SetParent(category));
            category.SubItems.Add(NewContextOption(ContextOptionType.SetCPBit).SetParent(category));
        }
    }
}
