/*
 * Actions a programming step asks for, numbered 0–27 without repeats; Done at 7 ends the implicit
 * run and the explicit names fill 8–27.
 */
namespace Types.Programming
{
    public enum ProgrammingActionType
    { 
        Unknown,
        InsertElement,
        Programming,
        RemoveElement,
        SetMarking,
        UpdatingFirmware,
        UpdatingBootloader,
        Done,
        // Other names the callers use.
        Cylinders = 8,
        DefineMarking = 9,
        Delay = 10,
        EmergencyKeyOrPinceOrSmartKeyFob = 11,
        Insert = 12,
        InsertClaim = 13,
        InsertKey = 14,
        KeyOrSmartDecoder = 15,
        LixemRepair = 16,
        Manual = 17,
        Move = 18,
        /// <summary>
        /// None is 19, not 0, so a default value reads as Unknown; UpdateFirmware (27) and
        /// UpdatingFirmware (5) never compare equal.
        /// </summary>
        None = 19,
        PaperKeys = 20,
        ProgrammingElement = 21,
        ReadyToProgramming = 22,
        Remove = 23,
        RemoveClaim = 24,
        RemoveKey = 25,
        Subscription = 26,
        UpdateFirmware = 27,
    }
}
