/*
 * Kinds of PD list item, both tree nodes and devices, numbered 0–20 without repeats.
 */
namespace Types.PDList
{
    public enum PDListItemType
    {
        Unknown,
        LocalPDNode,
        WallPDNode,
        MobilePDNode,
        LocalPD,
        MobilePD,
        WallPD,
        // Other names the callers use.
        CLIQ = 7,
        /// <summary>
        /// CLIQ = 7 continues right after WallPD at 6; RemoteWallPD (17) and WallPD (6) never
        /// compare equal.
        /// </summary>
        ClientPD = 8,
        GroupedPD = 9,
        LocalPDsNode = 10,
        LocalSelectedPD = 11,
        Mobile = 12,
        PDGroup = 13,
        RemoteMobilePD = 14,
        RemotePD = 15,
        RemotePDsNode = 16,
        RemoteWallPD = 17,
        Stationary = 18,
        StationaryWallmount = 19,
        TenantPD = 20,
    }
}
