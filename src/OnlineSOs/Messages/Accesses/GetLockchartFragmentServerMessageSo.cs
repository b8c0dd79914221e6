/*
 * Base request for a lockchart fragment, paging cylinders and keys separately; subclasses add
 * group checks to IsValid and group text to GetString.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    public class GetLockchartFragmentServerMessageSo : ServerMessageWithSystemIdentitySo {
        [DataMember]
        public DataSizeSo CylinderDataSize { get; set; }

        [DataMember]
        public DataSizeSo KeyDataSize { get; set; }

        public virtual bool IsValid {
            // Both page sizes must be present and valid; the null checks come first, so a missing
            // one fails instead of throwing.
            get { return CylinderDataSize != null && CylinderDataSize.IsValid && KeyDataSize != null && KeyDataSize.IsValid; }
        }

        public virtual string GetString() {
            // The null-conditional calls leave a blank after the name when a page size is missing.
            return $"{nameof(CylinderDataSize)} {CylinderDataSize?.GetString()}, {nameof(KeyDataSize)} {KeyDataSize?.GetString()}";
        }
    }
}
