using System;
using System.Collections.Generic;
using Controls.RawInput.Native;

namespace Controls.RawInput.Chars
{
    /// <summary>
    /// Raises CharInput for the characters the keys give, translated by the translator added for
    /// the sending device, else by the default one.
    /// </summary>
    public class CharacterSource
    {
        private readonly IKeyTranslator _defaultTranslator;
        private readonly IDictionary<(int, int), IKeyTranslator> _translators = new Dictionary<(int, int), IKeyTranslator>();

        public CharacterSource(IKeyTranslator defaultTranslator)
        {
            _defaultTranslator = defaultTranslator;
        }

        public event EventHandler<CharInputEventArgs> CharInput;

        public void AddKeyTranslator(int vendorId, int productId, IKeyTranslator translator)
        {
            _translators[(vendorId, productId)] = translator;
        }

        public void OnKeyPressed(object sender, RawKeyEventArgs key)
        {
            var translator = _translators.TryGetValue((key.VendorId, key.ProductId), out var t) ? t : _defaultTranslator;
            var character = translator.Translate(key);
            if (character.HasValue)
            {
                CharInput?.Invoke(this, new CharInputEventArgs(character.Value));
            }
        }
    }
}
