namespace Types.Programming
{
    /// <summary>
    /// Unknown is 0, so a default value names no element type.
    /// </summary>
    public enum ProgrammingElementType
    { 
        Unknown,
        CLIQExpressKey,
        AAKey,
        ReplacementAAKey,
        CLIQGoKey,
        CLIQGoCylinder,
        CKey,
        DynamicKey,
        NormalKey,
        Cylinder,
        RemotePD
    }
}
