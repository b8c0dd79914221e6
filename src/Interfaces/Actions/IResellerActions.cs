using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    /// <summary>
    /// Edits and validates reseller fields.
    /// </summary>
    public interface IResellerActions
    {
        /// <summary>
        /// An empty countryCode means that no country was supplied.
        /// </summary>
        Task SetResellerFieldAsync(IReseller reseller, int idReseller, int idField, object oldValue,
            object newValue, string countryCode = "");

        /// <summary>
        /// Checks a value without writing it, so it can run before SetResellerFieldAsync.
        /// </summary>
        bool ValidateResellerFieldValue(IReseller reseller, int idField, object oldValue, object newValue);

        /// <summary>
        /// Opens the reseller picker, leaving out the given reseller.
        /// </summary>
        void ShowSelectResellerCard(int withOutReseller, bool selectingFromReseller);

        /// <summary>
        /// Hands the reseller chosen in the picker to the side it was chosen for and closes the picker.
        /// </summary>
        void ResellerSelected(IInstallation reseller, bool fromReseller);
    }
}
