/*
 * Two flags that say whether Mox and Bak files may be imported.
 */
using System;

namespace Interfaces.Services.Functionality.SubParts
{
    public interface IInstallationRightsServicePartImportFileFormats
    {
        Boolean CanImportMoxFiles { get; set; }
        Boolean CanImportBakFiles { get; set; }
    }
}
