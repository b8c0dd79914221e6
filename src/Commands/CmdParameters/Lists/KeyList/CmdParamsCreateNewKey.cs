using Interfaces.Commands;
using Interfaces.Services;
using Types.KeyList;

namespace Commands.CmdParameters.Lists.KeyList
{

    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateNewKey : ICmdParamsCreateElectronicKey
    {
        /// <summary>
        /// The type of key to create from frame KeyList
        /// </summary>
        /// <remarks>
        /// Type <see cref="Types.KeyList.KeyListItemType"/>.
        /// </remarks>
        public KeyListItemType KeyListItemTypeToCreate { get; set; } = KeyListItemType.ELECTRONIC_KEY_ITEM_TYPE;

        /// <summary>
        /// The system context owning the new key.
        /// </summary>
        public ISystemContext SystemContext { get; set; }

        /// <summary>
        /// The key group Id owning the new key.
        /// </summary>
        public int? KeyGroupId { get; set; }
    }
}
