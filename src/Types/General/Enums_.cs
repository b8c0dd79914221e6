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
        Imported, // Only for local DNSM imported systems
        // Other names the callers use.
        NormalMode = 5,
    }

    /// <summary>
    /// Unknown is 0, so an uninitialised operation never reads as Add, Update or Delete.
    /// </summary>
    public enum OperationType
    {
        Unknown,
        Add,
        Update,
        Delete,
        // Other names the callers use.
        Change = Update,
        changeNodeState = Update,
        constructor = Add,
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
        PersistentEdit = 5,
        // Other names the callers use: an alias stands for the member spelled alike.
        EDIT = Edit,
        ADD_NEW = 6,
        Add = 7,
        BottomDialog = 8,
        COPY = 9,
        // Update and Create follow each other: callers check that a mode lies between them.
        Create = 33,
        CreateNewItem = 11,
        DISPLAY = 12,
        Edit_View = 13,
        Get = 14,
        MessageDialog = 15,
        Normal_View = 16,
        Preview = 17,
        ReadOnly = 18,
        ReadWrite = 19,
        Reassign = 20,
        Recalled = 21,
        RefreshFrame = 22,
        SELECT = 23,
        Saved = 24,
        ShowEditCKeyCard = 25,
        Update = 32,
        UpdateExistingItem = 27,
        UpdateInProgrammingMode = 28,
        UpdateOrCreate = 29,
        ViewMode = 30,
        ViewWithoutButtons = 31,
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
