using System.Collections.Generic;
using System.Linq;
using Controls.RawInput.Chars;
using Controls.RawInput.Native;
using Xunit;

namespace Backend.Tests.Controls
{
    public class CardReaderCharacterSourceTests
    {
        private const int Shift = 0x10;
        private const int Slash = 0xBF;

        [Fact]
        public void ReaderKeysBecomeTheTrackTextAndOtherKeyboardsTypeAsUsual()
        {
            // Wired as the card swipe window wires it.
            var source = new CharacterSource(new DoNotInterceptTranslator());
            source.AddKeyTranslator(MagtekCardReaderTranslator.MagTekVid, MagtekCardReaderTranslator.MagTekCardReaderPid,
                new StopProcessingTranslator(new StopKeyProcessingTranslator(new MagtekCardReaderTranslator())));
            var typed = new List<char>();
            source.CharInput += (s, e) => typed.Add(e.InputChar);

            RawKeyEventArgs Reader(int vk, bool up = false) =>
                new RawKeyEventArgs(MagtekCardReaderTranslator.MagTekVid, MagtekCardReaderTranslator.MagTekCardReaderPid, vk, up);

            var keys = new[]
            {
                Reader(Shift), Reader('5'), Reader('5', true), Reader('A'), Reader(Shift, true),
                Reader('A'), Reader('7'), Reader(0x20), Reader(Shift), Reader(Slash), Reader(Shift, true),
            };
            foreach (var key in keys)
            {
                source.OnKeyPressed(null, key);
            }
            var keyboard = new RawKeyEventArgs(0x046D, 0xC31C, 'X', false);
            source.OnKeyPressed(null, keyboard);

            Assert.Equal("%Aa7 ?", new string(typed.ToArray()));
            Assert.All(keys, k => Assert.True(k.SuppressKey && k.SuppressChar));
            Assert.False(keyboard.SuppressKey || keyboard.SuppressChar);
        }
    }
}
