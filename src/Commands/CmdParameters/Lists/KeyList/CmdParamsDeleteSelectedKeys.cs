using Interfaces.Services;
using Types.Programming;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameters
    /// </summary>
    public class CmdParamsDeleteSelectedKeys
    {
        /// <summary>
        /// The system context
        /// </summary>
        public ISystemContext SystemContext { get; set; }

        /// <summary>
        /// The selected electronic key to delete from electronic key list.
        /// </summary>
        /// <remarks>
        /// Type <see cref="Types.Programming.ProgrammingElectronicKey"/>.
        /// </remarks>
        public ProgrammingElectronicKey? Key { get; private set; }

        /// <summary>
        /// The selected group if empty to delete from electronic key list.
        /// </summary>
        public int? GroupId { get; private set; }

        /// <summary>
        /// Set group Id to identify group to delete
        /// </summary>
        public void SetKeyGroup(int groupId)
        {
            // The setters keep at most one of Key and GroupId non-null. Selecting a group clears
            // the key.
            this.Key = null;
            this.GroupId = groupId;
        }

        /// <summary>
        /// Set key to identify key to delete
        /// </summary>
        public void SetKey(ProgrammingElectronicKey key)
        {
            // Selecting a key clears the group, so IsAnySelected reflects only the latest choice.
            this.Key = key;
            this.GroupId = null;
        }

        /// <summary>
        /// Set it to none key and group
        /// </summary>
        public void SetNone()
        {
            // After this call IsAnySelected is false.
            this.Key = null;
            this.GroupId = null;

        }

        /// <summary>
        /// Return if key or group are selected
        /// </summary>
        public bool IsAnySelected => (Key != null || GroupId != null);
    }
}
