/*
 * Request contract for the maintenance list. DateNow carries a DateTime supplied by the caller,
 * alongside the access token.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Maintenance
{
    [DataContract]
	public class GetMaintenanceListServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public DateTime DateNow { get; set; }

		public GetMaintenanceListServerMessage() { }
	}
}
