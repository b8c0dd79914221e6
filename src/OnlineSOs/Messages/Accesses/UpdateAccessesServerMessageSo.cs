/*
 * Request to apply a list of authorization changes within one system, with checks on each change
 * before it is used.
 */
using OnlineSOs.Entities.Lockchart;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    public class UpdateAccessesServerMessageSo : ServerMessageWithSystemIdentitySo {
        [DataMember]
        public List<AuthorizationChangeDto> AuthorizationChanges { get; set; }

        /// <summary>
        /// The list must be non-null and non-empty, and every change must pass; an empty list
        /// fails.
        /// </summary>
        public bool IsValid() {
            return AuthorizationChanges != null && AuthorizationChanges.Any() && AuthorizationChanges.All(IsValid);
        }

        bool IsValid(AuthorizationChangeDto change) {
            // A change passes only when its element identity passes and its AuthorizationHistory
            // is not null.
            return IsValid(change.ElementIdentity) && change.AuthorizationHistory != null;
        }

        static bool IsValid(AuthorizationElementIdentityDto id) {
            // A key-group identity also needs KeyGroupParentId, while other element types need
            // only to pass their own IsValid.
            if (id != null && id.IsValid()) {
                if (id.KeyElementType == LockchartElementType.KeyGroup) {
                    return id.KeyGroupParentId.HasValue;
                }

                return true;
            }

            return false;
        }
    }
}
