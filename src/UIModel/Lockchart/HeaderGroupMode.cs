namespace UIModel.Lockchart
{
    /// <summary>
    /// Display mode of a header item: None for items that are not groups, else whether the group's
    /// members are shown below it.
    /// </summary>
    public enum HeaderGroupMode
    {
        None,
        Collapsed,
        Expanded
    }
}
