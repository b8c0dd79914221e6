/*
 * Steps of a wipe run, numbered 0–13 without repeats; Done at 4 ends the implicit run.
 */
namespace Types.Programming
{
    public enum WipeActionType
    { 
        Unknown,
        InsertElement,
        Wiping,
        RemoveElement,
        Done,
        // Other names the callers use.
        Insert = 5,
        InsertClaim = 6,
        InsertKey = 7,
        Manual = 8,
        /// <summary>
        /// None is 9, not 0, so a default value reads as Unknown.
        /// </summary>
        None = 9,
        PaperKeys = 10,
        Remove = 11,
        RemoveKey = 12,
        WipingElement = 13,
    }
}
