using Interfaces.Entities.General;

using System.Threading.Tasks;

namespace Interfaces.Services
{
    /// <summary>
    /// Service to work with resellers.
    /// </summary>
    public interface IResellersService
    {
        /// <summary>
        /// Gets a reseller by id.
        /// </summary>
        /// <param name="idReseller">The reseller id.</param>
        /// <returns>The reseller.</returns>
        Task<IReseller> GetResellerByIDAsync ( int idReseller );

        /// <summary>
        /// Gets a reseller by id.
        /// </summary>
        /// <param name="idReseller">The reseller id.</param>
        /// <returns>The reseller.</returns>
        IReseller GetResellerByID ( int idReseller );

        /// <summary>
        /// Sets a new value to a reseller field.
        /// </summary>
        /// <param name="idReseller">Reseller identifier.</param>
        /// <param name="idField">Identifier of the field to be changed.</param>
        /// <param name="recordVersion">Reseller record version.</param>
        /// <param name="oldValue">Current value of the field</param>
        /// <param name="newValue">New value of the new field.</param>
        /// <returns>The operation result.</returns>
        Task<int> SetResellerFieldAsync ( int idReseller , int recordVersion , int idField , object oldValue , object newValue , string countryCode = "");

        /// <summary>
        /// Create a new reseller
        /// </summary>
        /// <param name="reseller">The new reseller.</param>
        Task CreateResellerAsync ( IReseller reseller );
    }
}
