/*
 * Request data that replaces a system's image, sending the OldImage and the NewImage as byte
 * arrays with a RecordVersion and the system IDs.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Systems
{
    [DataContract]
    public class SetSystemImageServerMessage
    {
        public SetSystemImageServerMessage()
        {
            // Unlike the text fields in the field-setting messages, both images start null here; a
            // caller that leaves one unset sends null.
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.IDSystem = 0;
            this.OldImage = null;
            this.NewImage = null;
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        /// <summary>
        /// RecordVersion is not assigned in the constructor, so it stays zero until set.
        /// </summary>
        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public byte[] OldImage { get; set; }

        [DataMember] public byte[] NewImage { get; set; }
    }
}
