/*
 * Holds a user's and installation's in-use state as a serializable data contract, with equality
 * and hashing over all four fields.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.System
{
    [DataContract]
    public class SystemUseInformationSO
    {
        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public bool InUse { get; set; }

        [DataMember]
        public DateTime? InUseSince { get; set; }

        /// <summary>
        /// Builds a fresh instance on each access, with zero IDs, InUse false and InUseSince null.
        /// </summary>
        public static SystemUseInformationSO NotInUse => new SystemUseInformationSO();

        protected bool Equals(SystemUseInformationSO other)
        {
            return IDUser == other.IDUser && IDInstallation == other.IDInstallation && InUse == other.InUse && InUseSince.Equals(other.InUseSince);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact type means an instance of a derived type never equals this type,
            // even with equal fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((SystemUseInformationSO)obj);
        }

        public override int GetHashCode()
        {
            // Overflow wraps here; for example, IDUser 1 and IDInstallation 2 give 1*397 XOR 2 =
            // 399 after the second step.
            unchecked
            {
                var hashCode = IDUser;
                hashCode = (hashCode * 397) ^ IDInstallation;
                hashCode = (hashCode * 397) ^ InUse.GetHashCode();
                hashCode = (hashCode * 397) ^ InUseSince.GetHashCode();
                return hashCode;
            }
        }
    }
}
