namespace ViewModels.Frames.KeyGroupList
{
    /// <summary>
    /// The two cylinder rows that stand for no group: legacy electronic and mechanical cylinders.
    /// </summary>
    public enum LegacyCylinderGroupType
    {
        Electronical,
        Mechanical
    }
}
