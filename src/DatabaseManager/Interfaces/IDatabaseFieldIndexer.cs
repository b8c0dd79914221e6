namespace DatabaseManager.Interfaces
{
    /// <summary>
    /// Retrieves the index of a field in the table for a given string name of its field 
    /// </summary>
    public interface IDatabaseFieldIndexRetriever
    {
        /// <summary>
        /// Gets the field index for a given field name
        /// </summary>
        /// <param name="fieldName">Field name we're looking for its index</param>
        /// <returns>The numeric index of the field. -1 if we could not find it</returns>
        int GetFieldIndex(string fieldName);
    }

    /// <summary>
    /// Generates and holds the field indexes of an object
    /// </summary>
    public interface IDatabaseFieldIndexer
    {
        /// <summary>
        /// Generates the field indexes for an object
        /// </summary>
        /// <param name="data">Retrieves the field indexes</param>
        void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data);

        /// <summary>
        /// Whether the object has properly initialized itself
        /// </summary>
        bool IsInitialized
        {
            // This should become true only after GenerateFieldIndexes has run against a retriever.
            get;
        }
    }
}
