/*
 * Declares operations on C keys, each scoped to one installation and system. It covers paged
 * reads, lookup, key position, field edits, creating normal, master and sub-master keys or a
 * batch, deleting, programming, listing what needs programming, and PIN/PUK lists. The paged read
 * takes an ISystem object, while every other call takes the installation and system ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.FixedReports;
using Interfaces.Programming;
using Optional;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICKeysTransceiverDispatcher
    {
        ICKeysRangeInformation GetCKeysRangeBySystem(int rangeFrom, int rangeTo, ISystem system);

        ICKey GetCKeyByID(int idInstallation, int idSystem, int idCKey);

        Task<int> GetCKeyPositionAsync(int idInstallation, int idSystem, int idCKey);

        Task<int> SetCKeyFieldAsync(int idInstallation, int idSystem, int idCKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<ICKey> CreateNormalCKeyAsync(int idInstallation, int idSystem);

        /// <summary>
        /// howManyCKeys sets the batch size and isCliqConnect is one flag for the whole batch.
        /// </summary>
        Task<int> CreateCKeysRangeAsync(int idInstallation, int idSystem, int howManyCKeys, bool isCliqConnect);

        Task DeleteCKeyAsync(int idInstallation, int idSystem, int idCKey);

        Task<ICKey> CreateMasterCKeyAsync(int idInstallation, int idSystem);

        Task<ICKey> CreateSubMasterCKeyAsync(int idInstallation, int idSystem);

        /// <summary>
        /// marking is an Option&lt;string&gt;, so a key can be programmed with no marking.
        /// </summary>
        Task<ICKeyProgrammingResult> ProgramCKeyAsync(int idInstallation, int idSystem, int idCKey, Option<string> marking, bool reprogramKey);

        /// <summary>
        /// orderExternalId is an Option&lt;string&gt; and may be none; the result maps int keys to
        /// string values.
        /// </summary>
        Task<Dictionary<int, string>> GetCKeysToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId);

        Task<IPinPukListResult> GetPinPukListAsync(int idInstallation, int idSystem);

        List<int> GetCKeysRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo);
    }
}
