namespace ValueConverters.Lockchart
{
    /// <summary>
    /// Converter parameter holding the value to give for true and the one for false.
    /// </summary>
    public interface IBoolConverterParameter
    {
        object GetResult(bool value);
    }
}
