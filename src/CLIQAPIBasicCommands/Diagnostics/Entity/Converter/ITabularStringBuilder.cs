namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// Collects text row by row and lays it out as aligned columns.
    /// </summary>
    public interface ITabularStringBuilder
    {
        /// <summary>
        /// Starts a new row.
        /// </summary>
        /// <returns>An instance of the current <see cref="ITabularStringBuilder"/>.</returns>
        ITabularStringBuilder AppendRow();
        /// <summary>
        /// Appends a specified string "field".
        /// </summary>
        /// <param name="field">The string field we wish to append.</param>
        /// <returns>An instance of the current <see cref="ITabularStringBuilder"/>.</returns>
        ITabularStringBuilder AppendField(string field);
        /// <summary>
        /// Builds a tabular string with maximum column widths + spacing.
        /// </summary>
        /// <param name="spacing">The amount of spacing between the columns.</param>
        string Build(int spacing);
    }
}
