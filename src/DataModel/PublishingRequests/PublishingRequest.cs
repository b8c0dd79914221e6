using System;
using Interfaces.Entities.PublishingRequests;
using Optional;
using Types.Entities.Misc;

namespace DataModel.PublishingRequests
{
	/// <summary>
	/// A request to publish a system, with its status and, once completed, the factory file.
	/// </summary>
	public class PublishingRequest : IPublishingRequest
	{
		public int PublishingRequestID { get; set; }
		public int SystemIDInstallation { get; set; }
		public int SystemID { get; set; }
		public DateTime RequestDateTime { get; set; }
		public PublishingRequestStatus Status { get; set; }
		public DateTime ProcessedDateTime { get; set; }
		public string CYMENEX { get; set; }
		public Option<byte[]> FactoryFile { get; set; }
	}
}
