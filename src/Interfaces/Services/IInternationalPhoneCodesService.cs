/*
 * Declares a service contract that lists international phone codes and looks one up by ISO string.
 */
using System.Collections.Generic;

using Interfaces.Entities.Misc;

namespace Interfaces.Services
{
    public interface IInternationalPhoneCodesService
    {
        IReadOnlyList<IInternationalPhoneCode> GetInternationalPhoneCodes();

        IInternationalPhoneCode GetInternationalPhoneCodeByIso(string iso);
    }
}
