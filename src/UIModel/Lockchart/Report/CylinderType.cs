namespace UIModel.Lockchart.Report
{
    /// <summary>
    /// Whether a cylinder on the report is electronic on one side or on both; the report reads the
    /// name.
    /// </summary>
    public enum CylinderType
    {
        Single,
        Double
    }
}
