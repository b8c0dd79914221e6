/*
 * Holds a key list node's settable ID, node state and the two integers FromElecKey and
 * NumRecordToLoad.
 */
using Types.UI;

namespace Interfaces.UI.KeyList
{
    public interface IKeyListItemNode
    {
        int ID { get; set; }

        ListNodeState NodeState { get; set; }

        int FromElecKey { get; set; }

        /// <summary>
        /// Just For Virtualized.
        /// </summary>
        int NumRecordToLoad { get; set; }
    }
}
