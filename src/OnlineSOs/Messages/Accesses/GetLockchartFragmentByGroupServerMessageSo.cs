/*
 * Lockchart fragment request for one group, whose ID is required.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    public class GetLockchartFragmentByGroupServerMessageSo : GetLockchartFragmentServerMessageSo {
        [DataMember]
        public int GroupId { get; set; }

        public override bool IsValid {
            // GroupId is a plain int, so an unset value of 0 fails the check.
            get { return GroupId > 0 && base.IsValid; }
        }

        public override string GetString() {
            // Appends ", GroupId n" to the two page-size texts from the base class.
            return base.GetString() + "," + $" {nameof(GroupId)} {GroupId}";
        }
    }
}
