namespace CLIQAPI.Types.Communication
{
    using Optional;

    /// <summary>
    /// Immutable description of a protected command. The index and its type are optional.
    /// </summary>
    public class ProtectedCommandDto
    {
        /// <summary>
        /// Gets the port.
        /// </summary>
        public CLIQAPIPDPort CliqPort { get; }

        /// <summary>
        /// Gets the command.
        /// </summary>
        public byte CommandCode { get; }

        /// <summary>
        /// Gets the index.
        /// </summary>
        public Option<int> Index { get; }

        /// <summary>
        /// Gets the type of the index.
        /// </summary>
        public Option<ProtectedCommandIndexType> IndexType { get; }

        /// <summary>
        /// Index and IndexType are passed separately. Nothing checks that both have a value or that
        /// both are empty.
        /// </summary>
        public ProtectedCommandDto(
            CLIQAPIPDPort cliqPort,
            byte commandCode,
            Option<int> index,
            Option<ProtectedCommandIndexType> indexType)
        {
            this.CliqPort = cliqPort;
            this.CommandCode = commandCode;
            this.Index = index;
            this.IndexType = indexType;
        }
    }
}
