namespace CLIQAPIBasicCommands.Diagnostics.Parser;
/// <summary>
/// Provides methods for calculating the start and length of slices in byte arrays.
/// Useful for parsing fields from raw protocol responses.
/// </summary>
public static class SlideCalculator
{
    /// <summary>
    /// Calculates the starting index for a new slice given the current slice position and desired length.
    /// </summary>
    /// <param name="slide">
    /// Current slice starting position and length.
    /// Example: (Start: 5, Length: 2) means starting at index 5 with length 2.
    /// </param>
    /// <param name="length">
    /// Length of the next slice to create.
    /// </param>
    /// <returns>
    /// A tuple containing the starting index and length for the next slice.
    /// Example: (Start: 7, Length: 3) means starting at index 7 with length 3.
    /// </returns>
    /// <remarks>
    /// This utility helps to keep track of parsing positions in byte arrays
    /// while extracting fields sequentially with variable field lengths.
    /// </remarks>
    public static (int Start, int Length) CalculateSlide(this (int Start, int Length) slide, int length)
    {
        // The next field begins right after the current one, e.g. (5, 2) with length 3 gives (7,
        // 3).
        var start = slide.Start + slide.Length;
        return (start, length);
    }
}
