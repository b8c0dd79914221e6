/*
 * Exposes the collection of opened systems and a flag that marks whether a system upload is in
 * progress.
 */
using Interfaces.UI.Systems;
using System;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceSystems
    {
        IOpenedSystemsCollection OpenedSystems { get; }

        Boolean IsSystemUploading { get; set; }
    }
}
