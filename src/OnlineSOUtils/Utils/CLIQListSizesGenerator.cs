/*
 * Copies an electronic product's six CLIQ list sizes, in order, into a six-element int array and
 * returns it.
 */
namespace OnlineSOUtils.Utils
{
    using OnlineSOs.Entities;

    public class CLIQListSizesGenerator
    {
        public int[] GenerateListSizesArray(ElectronicProductSO electronicProduct)
        {
            _Sizes[0] = electronicProduct.CLIQListSizes.CLIQListSizes1;
            _Sizes[1] = electronicProduct.CLIQListSizes.CLIQListSizes2;
            _Sizes[2] = electronicProduct.CLIQListSizes.CLIQListSizes3;
            _Sizes[3] = electronicProduct.CLIQListSizes.CLIQListSizes4;
            _Sizes[4] = electronicProduct.CLIQListSizes.CLIQListSizes5;
            _Sizes[5] = electronicProduct.CLIQListSizes.CLIQListSizes6;

            return _Sizes;
        }

        #region PRIVATE_ATTRIBUTES
        /// <summary>
        /// The same array is reused across calls, so a later call overwrites the values in any
        /// array it returned before.
        /// </summary>
        private int[] _Sizes = new int[6];
        #endregion
    }
}
