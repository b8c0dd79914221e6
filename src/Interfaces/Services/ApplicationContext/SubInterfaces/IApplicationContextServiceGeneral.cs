/*
 * Holds the program name and a flag recording whether installation DLLs are loaded.
 */
using System;
using Types.General;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceGeneral
    {
        String ProgramName { get; set; }
        Boolean AreInstallationDLLsLoaded { get; set; }
    }
}
