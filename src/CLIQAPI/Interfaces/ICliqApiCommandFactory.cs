namespace CLIQAPI.Interfaces
{
    /// <summary>
    /// Builds the device commands of a PIN change: authentication by PIN or PUK under the session
    /// key, then the new PIN.
    /// </summary>
    public interface ICliqApiCommandFactory
    {
        byte[] GenerateAuthenticationPINCommand(string pin, byte[] sessionKey);
        byte[] GenerateAuthenticationPUKCommand(string puk, byte[] sessionKey);
        byte[] GenerateSetPINCommand(string newPIN);
    }
}
