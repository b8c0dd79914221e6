/*
 * Normal or Selection mode of the electronic product list, with Normal at zero.
 */
namespace Types.ElectronicProducts.ElectronicProductList
{
    public enum ElectronicProductListMode
    {
        Normal = 0,
        Selection = 1
    }
}
