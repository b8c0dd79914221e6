using Controls.RawInput.Native;

namespace Controls.RawInput.Chars
{
    /// <summary>
    /// Turns the keys of one kind of device into characters.
    /// </summary>
    public interface IKeyTranslator
    {
        /// <summary>
        /// The character the key gives, or null when it gives none.
        /// </summary>
        char? Translate(RawKeyEventArgs key);
    }
}
