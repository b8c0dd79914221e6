namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for a BaseParameter.
    /// </summary>
    public interface IBaseParameter
    {
        /// <summary>
        /// ID and Category together form the signature the parameter is stored under.
        /// </summary>
        string ID { get; set; }

        string Category { get; set; }

        string GetID(string signature);

        string GetCategory(string signature);
    }
}
