/*
 * Declares C key operations: range queries, lookups by ID, a key's position, field edits, creation
 * of normal, master and sub-master keys, bulk creation, deletion, programming and the PIN/PUK
 * list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Programming;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using Optional;

namespace Interfaces.Services
{
    using Entities.EntityRanges;
    using Entities.Systems;
    using FixedReports;

    public interface ICKeysService
    {
        /// <summary>
        /// Only the range bounds are passed; no system or installation ID is.
        /// </summary>
        ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo);

        Task<ICKey> GetCKeyByIDAsync(int idCKey);

        ICKey GetCKeyByID(int idCKey);

        Task<int> GetCKeyPositionAsync(int idCKey);

        Task<int> SetCKeyFieldAsync(int idCKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<ICKey> CreateNormalCKeyAsync();

        Task<int> CreateNormalCKeyRangeAsync(int howManyCKeys, bool isCliqConnect);

        Task DeleteCKeyAsync(int idCKey);

        Task<ICKey> CreateMasterCKeyAsync();

        Task<ICKey> CreateSubMasterCKeyAsync();

        /// <summary>
        /// marking is an Option, so it may be absent, and reprogramKey defaults to false.
        /// </summary>
        Task<ICKeyProgrammingResult> ProgramCKeyAsync(int idCKey, Option<string> marking, bool reprogramKey = false);

        Task<Dictionary<int, string>> GetCKeysToProgramAsync();

        Task<IPinPukListResult> GetPinPukListAsync();
        /// <summary>
        /// Synchronous range query that returns plain int values rather than key entities.
        /// </summary>
        List<int> GetCKeysRangeToProgram(int rangeFrom, int rangeTo);
    }
}
