/*
 * Groups the general installation rights: system-list visibility for locksmiths, the ID-card
 * options, the UseCYMENEXGenerator switch, PIN codes for ID cards, forced card swiping and an
 * integer branding code.
 */
using System;

namespace Interfaces.Services.Functionality.SubParts
{
    public interface IInstallationRightsServicePartGeneral
    {
        Boolean ShowSystemListToLocksmiths { get; set; }
        Boolean AllowOpeningSystemWithIDCard { get; set; }
        Boolean UseCYMENEXGenerator { get; set; }
        Boolean UseIDCardToExtractCYMENEX { get; set; }
        Int32 BrandingCode { get; set; }
        Boolean UsePINCodesForIDCards { get; set; }
        Boolean ForceToSwipeCard { get; set; }
    }
}
