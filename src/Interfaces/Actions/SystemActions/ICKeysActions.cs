/*
 * Declares CKey operations: field reads and writes, card display, creation of normal, master and
 * sub-master CKeys or a range of normal ones, deletion, programming and an awaitable PIN/PUK list.
 */
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.GetFieldResults;
using System.Threading.Tasks;
using Types.General;

namespace Interfaces.Actions.SystemActions
{
    public interface ICKeysActions
    {
        Task SetCKeyFieldAsync(ICKey cKey, int idCKey, int idField, object oldValue, object newValue);
        void ShowCKeyCard(ICKey cKey, UIBehaviour behaviour);
        Task<ICKey> CreateNormalCKeyAsync();
        IGetCKeyFieldResult GetCKeyField(int idInstallation, int idSystem, int idCKey, int idField);
        /// <summary>
        /// The range variant returns no created keys, unlike the single-key creators.
        /// </summary>
        Task CreateNormalCKeyRangeAsync(int quantity, bool isCliqConnect);
        Task DeleteCKeyAsync(ICKey cKey);
        Task<ICKey> CreateMasterCKeyAsync();
        Task<ICKey> CreateSubMasterCKeyAsync();
        void ProgramCKeyAsync(ICKey cKey);
        Task<IPinPukListResult> GetPinPukListAsync();
    }
}
