namespace Interfaces.Misc
{
    /// <summary>
    /// Interface that describes the service clipboard management
    /// </summary>
    public interface IClipboard
    {
        /// <summary>
        /// Save a text into the clipboard
        /// </summary>
        /// <param name="textToCopy"></param>
        void SetText(string textToCopy);
    }
}
