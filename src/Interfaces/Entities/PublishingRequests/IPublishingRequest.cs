/*
 * Describes a request to publish a system from an installation: its ID, request and processing
 * times, status, CYMENEX value and an optional factory file.
 */
namespace Interfaces.Entities.PublishingRequests
{
    using System;

    using Optional;

    using Types.Entities.Misc;

    public interface IPublishingRequest
    {
        int PublishingRequestID { get; set; }

        int SystemIDInstallation { get; set; }

        int SystemID { get; set; }

        DateTime RequestDateTime { get; set; }

        PublishingRequestStatus Status { get; set; }

        DateTime ProcessedDateTime { get; set; }

        string CYMENEX { get; set; }

        Option<byte[]> FactoryFile { get; set; }
    }
}
