/*
 * Groups the system-level rights: replacing elements, which kinds of system and cylinder may be
 * created, duplicate markings, full access for extensions, and the customer-number requirement.
 * MaxNumberOfCLIQGoCylinders is the only integer here; every other member is a flag.
 */
using System;

namespace Interfaces.Services.Functionality.SubParts
{
    public interface IInstallationRightsServicePartSystem
    {
        Boolean CanReplaceElements { get; set; }
        Int32 MaxNumberOfCLIQGoCylinders { get; set; }
        Boolean CanCreateCLIQGoSystems { get; set; }
        Boolean CanCreateStandardCLIQSystems { get; set; }
        Boolean AllowDuplicatesMarking { get; set; }
        Boolean CanCreateECLIQCylinders { get; set; }
        Boolean CanCreateMechanicalCodesCylinders { get; set; }
        Boolean CanCreateSystemsKeybank { get; set; }
        Boolean CanCreateSystems { get; set; }
        Boolean AllowFullAccessForExtensions { get; set; }
        Boolean IsCustomerNumberMandatory { get; set; }
    }
}
