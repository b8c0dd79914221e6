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
            IContextOption temp = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(temp);

            IContextOption KeyTypeOptions = NewContextOption(ContextOptionType.KeyType).SetParent(temp);
            temp.SubItems.Add(KeyTypeOptions);
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.PaintKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.ChipKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.IbuttonKeyType).SetParent(KeyTypeOptions));
            KeyTypeOptions.SubItems.Add(NewContextOption(ContextOptionType.BackList).SetParent(KeyTypeOptions));

            temp.SubItems.Add(NewContextOption(ContextOptionType.SetCPBit).SetParent(temp));
        }

        private void AddEditCategoryToCylinderList()
        {
            IContextOption temp = NewContextOption(CategoryContextOptionsType.Edit).SetText(CategoryContextOptionsType.Edit.ToString());
            _FastButtonCollection.Add(temp);

            temp.SubItems.Add(NewContextOption(ContextOptionType.SetChecked).SetParent(temp));
            temp.SubItems.Add(NewContextOption(ContextOptionType.SetCPBit).SetParent(temp));
        }
    }
}
