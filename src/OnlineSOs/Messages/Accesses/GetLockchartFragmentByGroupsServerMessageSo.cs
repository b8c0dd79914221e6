using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    /// <summary>
    /// Lock chart page filtered by a key group and, optionally, a cylinder group.
    /// </summary>
    public class GetLockchartFragmentByGroupsServerMessageSo : GetLockchartFragmentServerMessageSo {
        [DataMember]
        public int KeyGroupId { get; set; }

        [DataMember]
        public int? CylinderGroupId { get; set; }

        /// <summary>
        /// This override also requires base.IsValid. KeyGroupId must be 1 or more, and
        /// CylinderGroupId must be null or 1 or more.
        /// </summary>
        public override bool IsValid {
            get { return base.IsValid && KeyGroupId > 0 && (CylinderGroupId == null || (CylinderGroupId ?? 0) > 0); }
        }

        /// <summary>
        /// A null CylinderGroupId prints as empty text after its name.
        /// </summary>
        public override string GetString() {
            return base.GetString() + "," + $" {nameof(KeyGroupId)} {KeyGroupId}," + $" {nameof(CylinderGroupId)} {CylinderGroupId}";
        }
    }
}
