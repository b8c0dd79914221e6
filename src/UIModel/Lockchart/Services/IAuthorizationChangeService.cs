using System.Collections.Generic;
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Services
{
    public interface IAuthorizationChangeService
    {
        /// <summary>
        /// Saves the changes; true when the server took them.
        /// </summary>
        Task<bool> ChangeAuthorizations(IReadOnlyCollection<AuthorizationChangeDto> changes);
    }
}
