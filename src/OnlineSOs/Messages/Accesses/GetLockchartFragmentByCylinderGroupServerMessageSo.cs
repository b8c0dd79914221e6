/*
 * Lockchart fragment request that can be narrowed to a group.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    public class GetLockchartFragmentByCylinderGroupServerMessageSo : GetLockchartFragmentServerMessageSo {
        [DataMember]
        public int? GroupId { get; set; }

        /// <summary>
        /// A null GroupId passes, but a set GroupId must be 1 or more, so 0 fails even when both
        /// page sizes are valid.
        /// </summary>
        public override bool IsValid {
            get { return base.IsValid && (GroupId == null || (GroupId ?? 0) > 0); }
        }

        public override string GetString() {
            return base.GetString() + "," + $" {nameof(GroupId)} {GroupId}";
        }
    }
}
