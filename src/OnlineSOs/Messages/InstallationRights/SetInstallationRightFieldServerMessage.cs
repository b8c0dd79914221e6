/*
 * Request contract carrying one new value for a single installation right. The right is chosen by
 * IdRight within the installation IDInstallation, and the message also carries the RecordVersion
 * the caller holds.
 */
using OnlineSOs.Misc.TokenKey;
using Types;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.InstallationRights
{
    [DataContract]
    public class SetInstallationRightFieldServerMessage
    {
        /// <summary>
        /// Strings start as empty rather than null and the ID as 0. RecordVersion and IdRight are
        /// not assigned here and keep the defaults of their types.
        /// </summary>
        public SetInstallationRightFieldServerMessage()
        {
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.NewValue = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public InstallationRightId IdRight { get; set; }

        [DataMember]
        public string NewValue { get; set; }
    }
}
