/*
 * Declares C-key storage for a system: paged ranges, lookup, position, field updates, creation of
 * normal, master and sub-master keys, creation of ranges, deletion and programming. Programming
 * calls take an Option<string> for the marking or order id, so the value may be absent without
 * using null. They return either a result object or the keys still to program. A PIN/PUK list can
 * be fetched per system.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.Programming;
using Interfaces.Services;
using Optional;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface ICKeysEntityContainer
    {
        ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo, ISystem system);

        ICKey GetCKeyByID(int idInstallation, int idSystem, int idCKey);

        /// <summary>
        /// Returns the key's position as an int, addressed by installation, system and key ids.
        /// </summary>
        Task<int> GetCKeyPositionAsync(int idInstallation, int idSystem, int idCKey);

        Task<int> SetCKeyFieldAsync(int idInstallation, int idSystem, int idCKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<ICKey> CreateNormalCKeyAsync(int idInstallation, int idSystem);

        /// <summary>
        /// create a range of normal ckeys, the key is the next availible if the creations succds
        /// </summary>
        /// <param name="idInstallation"></param>
        /// <param name="idSystem"></param>
        /// <param name="howManyCKeys">min 1</param>
        /// <returns>the id of the next created ckey (if succeed)</returns>
        Task<int> CreateNormalCKeyRangeAsync(int idInstallation, int idSystem, int howManyCKeys, bool isCliqConnect);

        Task DeleteCKeyAsync(int idInstallation, int idSystem, int idCKey);

        Task<ICKey> CreateMasterCKeyAsync(int idInstallation, int idSystem);

        Task<ICKey> CreateSubMasterCKeyAsync(int idInstallation, int idSystem);

        ISystemContext SystemContext { get; set; }

        Task<ICKeyProgrammingResult> ProgramCKeyAsync(
            int idInstallation,
            int idSystem,
            int idCKey,
            Option<string> marking,
            bool reprogramKey);

        /// <summary>
        /// Returns the keys to program as a map from an int id to a string, optionally narrowed by
        /// an order external id.
        /// </summary>
        Task<Dictionary<int, string>> GetCKeysToProgramAsync(
            int idInstallation,
            int idSystem,
            Option<string> orderExternalId);

        Task<IPinPukListResult> GetPinPukListAsync(int idInstallation, int idSystem);
        /// <summary>
        /// A synchronous call that returns only the key ids between rangeFrom and rangeTo.
        /// </summary>
        List<int> GetCKeysRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo);
    }
}
