/*
 * Actions a programming job waits for, numbered 0–13 without repeats; the implicit run ends with
 * DisconnectCylinder at 7.
 */
namespace Types.Programming
{
    public enum ProgrammingJobAction
    {
        Unknown,
        None,
        InsertKey,
        Wait,
        RemoteKey,
        Done,
        ConnectCylinder,
        DisconnectCylinder,
        // Other names the callers use.
        Insert = 8,
        InsertClaim = 9,
        PresentElement = 10,
        Remove = 11,
        RemoveClaim = 12,
        RemoveKey = 13,
    }
}
