namespace Interfaces.Resources
{
    /// <summary>
    /// Resource keys that ResourceNameAttribute can name; each value's name is the key.
    /// </summary>
    public enum ResourceVariables
    {
        ESCNAME,
        ESCNOTES,
        CYLINDERCOLOR,
        CYLINDERLOCKTYPE,
        CYLINDERLOCATION,
        CYLINDERMODEL,
        CYLINDERASIDELENGTH,
        CYLINDERBSIDELENGTH,
        CYLINDERTYPE
    }
}
