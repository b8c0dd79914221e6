/*
 * Paging window that gives how many items to skip and how many to take.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Accesses {
    [DataContract]
    public class DataSizeSo {
        [DataMember]
        public int Skip { get; set; }

        [DataMember]
        public int Take { get; set; }

        /// <summary>
        /// Skip 0 with Take 50 passes, while Take 0 fails.
        /// </summary>
        public bool IsValid {
            get { return Skip >= 0 && Take > 0; }
        }

        /// <summary>
        /// Yields text such as "Skip 10, Take 20".
        /// </summary>
        public string GetString() {
            return string.Format($"{nameof(Skip)} {Skip}, {nameof(Take)} {Take}");
        }
    }
}
