namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the Forward Compatibility Section. Contains the information 
    /// of the Forward Compatibility section of the file
    /// </summary>
    public class PRIVAREL_ForwardCompatibilityInfo
    {
        /// <summary>
        /// Describes where the forward compatibility section lies in the file; RecordEnd is stored
        /// on its own and is not computed from RecordStart and RecordLength.
        /// </summary>
        public PRIVAREL_ForwardCompatibilityInfo() { }

        /// <summary>
        /// Indicates if the file has forward compatibility items
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// The file version supported (0 currently)
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// Position of the start of the section in the file
        /// </summary>
        public long RecordStart { get; set; }
        /// <summary>
        /// The length of the section
        /// </summary>
        public int RecordLength { get; set; }
        /// <summary>
        /// Position of the end of the section in the file
        /// </summary>
        public long RecordEnd { get; set; }
    }
}
