namespace Types.General
{
    /// <summary>
    /// Values are implicit, so Unknown is 0 and the default of an unset field. Inserting or
    /// reordering members shifts every later value.
    /// </summary>
    public enum OpeningSystemMode
    { 
        Unknown,
        Open,
        OpenReadOnly,
        New,
        /// <summary>
        /// Only for local DNSM imported systems.
        /// </summary>
        Imported // Only for local DNSM imported systems
    }

    /// <summary>
    /// Unknown is 0, so an uninitialised operation never reads as Add, Update or Delete.
    /// </summary>
    public enum OperationType
    {
        Unknown,
        Add,
        Update,
        Delete
    }

    /// <summary>
    /// Unknown is 0, so a default value selects no element type.
    /// </summary>
    public enum PickmarkElementType
    { 
        Unknown,
        Keys,
        Cylinder,
        CKeys,
        PDs
    }

    /// <summary>
    /// Unlike most enums here, Unknown is last, so the default value 0 is Tab, not Unknown.
    /// </summary>
    public enum SeparatorType
    { 
        Tab,
        Semicolon,
        Coma,
        Space,
        Quotes,
        SingleQuote,
        Other,
        None,
        Newline,
        Unknown
    }

    /// <summary>
    /// Values are fixed explicitly, so reordering the members does not change what each number
    /// means.
    /// </summary>
    public enum UIBehaviour
    {
        None = 0,
        View = 1,
        Edit = 2,
        New = 3,
        Summarize = 4,
        PersistentEdit = 5
    }

    /// <summary>
    /// None is 0, so a default value means no edit mode.
    /// </summary>
    public enum UIEditMode
    {
        None = 0,
        Edit = 1
    }
}
