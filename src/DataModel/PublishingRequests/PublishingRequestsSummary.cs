using System.Collections.Generic;
using Interfaces.Entities.PublishingRequests;

namespace DataModel.PublishingRequests
{
	/// <summary>
	/// The publishing requests, split into processed and unprocessed ones.
	/// </summary>
	public class PublishingRequestsSummary : IPublishingRequestsSummary
	{
		public List<IPublishingRequest> ProcessedRequests { get; set; }
		public List<IPublishingRequest> UnprocessedRequests { get; set; }
	}
}
