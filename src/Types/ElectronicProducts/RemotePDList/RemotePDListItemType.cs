/*
 * Row kinds of the remote PD list: nodes at one and two, wall and mobile PD rows at three and
 * four; extra names follow from five.
 */
namespace Types.ElectronicProducts.RemotePDList
{
    public enum RemotePDListItemType
    {
        Unknown = 0,
        NodeWallPD = 1,
        NodeMobilePD = 2,
        WallPD = 3,
        MobilePD = 4,
        // Other names the callers use.
        DongleMobilePD = 5,
        DongleWallPD = 6,
        Installation = 7,
        Product = 8,
        RemoteMobilePD = 9,
        RemoteWallPD = 10,
        Session = 11,
        SmartCard = 12,
        WALL = 13,
    }
}
