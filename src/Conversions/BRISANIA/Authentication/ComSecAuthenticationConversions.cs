/*
 * Maps a raw integer status to ComSecAuthenticationStatus, treating it as registered when any of
 * bits 4 to 7 is set.
 */
using System.Diagnostics.CodeAnalysis;
using Types.ComSec.General;

namespace Conversions.BRISANIA.Authentication
{
    [ExcludeFromCodeCoverage]
    public static class ComSecAuthenticationConversions
    {
        public static ComSecAuthenticationStatus IntToAuthenticationStatus(int status)
        {
            // Bits above 7 are dropped too, so 0x100 masks to 0 and reports SystemNotRegistered,
            // while 0x1F masks to 0x10 and reports OK.
            status &= 0xF0; // Ignore last 4 bits
            if (status == 0)
                return ComSecAuthenticationStatus.SystemNotRegistered;
            else
                return ComSecAuthenticationStatus.OK;
        }
    }
}
