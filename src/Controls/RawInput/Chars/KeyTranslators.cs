using Controls.RawInput.Native;

namespace Controls.RawInput.Chars
{
    /// <summary>
    /// Leaves keys to the window's usual keyboard input: gives no character.
    /// </summary>
    public class DoNotInterceptTranslator : IKeyTranslator
    {
        public char? Translate(RawKeyEventArgs key) => null;
    }

    /// <summary>
    /// Translates through the inner translator and keeps the key's keyboard messages from the
    /// window.
    /// </summary>
    public class StopKeyProcessingTranslator : IKeyTranslator
    {
        private readonly IKeyTranslator _inner;

        public StopKeyProcessingTranslator(IKeyTranslator inner)
        {
            _inner = inner;
        }

        public char? Translate(RawKeyEventArgs key)
        {
            key.SuppressKey = true;
            return _inner.Translate(key);
        }
    }

    /// <summary>
    /// Translates through the inner translator and keeps the key's character message from the
    /// window, so the key types nothing there.
    /// </summary>
    public class StopProcessingTranslator : IKeyTranslator
    {
        private readonly IKeyTranslator _inner;

        public StopProcessingTranslator(IKeyTranslator inner)
        {
            _inner = inner;
        }

        public char? Translate(RawKeyEventArgs key)
        {
            key.SuppressChar = true;
            return _inner.Translate(key);
        }
    }
}
