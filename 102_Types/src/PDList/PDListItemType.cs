namespace Types.PDList
{
    /// <summary>
    /// Unknown is 0; the node and the element kinds share one numbering.
    /// </summary>
    public enum PDListItemType
    {
        Unknown,
        LocalPDNode,
        WallPDNode,
        MobilePDNode,
        LocalPD,
        MobilePD,
        WallPD
    }
}
