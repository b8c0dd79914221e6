using Controls.RawInput.Native;

namespace Controls.RawInput.Chars
{
    /// <summary>
    /// Translates the keys of a card reader that types the card's tracks as a US keyboard would,
    /// keeping track of its shift key.
    /// </summary>
    public class MagtekCardReaderTranslator : IKeyTranslator
    {
        public const int MagTekVid = 0x0801;
        public const int MagTekCardReaderPid = 0x0001;

        private const int VK_SHIFT = 0x10;
        private const int VK_LSHIFT = 0xA0;
        private const int VK_RSHIFT = 0xA1;
        private const string ShiftedDigits = ")!@#$%^&*(";
        // Keys VK_OEM_1 (0xBA) to VK_OEM_3 (0xC0), then VK_OEM_4 (0xDB) to VK_OEM_7 (0xDE).
        private const string OemKeys1To3 = ";=,-./`";
        private const string ShiftedOemKeys1To3 = ":+<_>?~";
        private const string OemKeys4To7 = "[\\]'";
        private const string ShiftedOemKeys4To7 = "{|}\"";

        private bool _shift;

        public char? Translate(RawKeyEventArgs key)
        {
            var vk = key.VirtualKey;
            if (vk == VK_SHIFT || vk == VK_LSHIFT || vk == VK_RSHIFT)
            {
                _shift = !key.IsKeyUp;
                return null;
            }
            if (key.IsKeyUp)
            {
                return null;
            }
            if (vk >= 'A' && vk <= 'Z')
            {
                return _shift ? (char)vk : char.ToLowerInvariant((char)vk);
            }
            if (vk >= '0' && vk <= '9')
            {
                return _shift ? ShiftedDigits[vk - '0'] : (char)vk;
            }
            if (vk >= 0xBA && vk <= 0xC0)
            {
                return (_shift ? ShiftedOemKeys1To3 : OemKeys1To3)[vk - 0xBA];
            }
            if (vk >= 0xDB && vk <= 0xDE)
            {
                return (_shift ? ShiftedOemKeys4To7 : OemKeys4To7)[vk - 0xDB];
            }
            switch (vk)
            {
                case 0x20:
                    return ' ';
                case 0x0D:
                    return '\r';
                default:
                    return null;
            }
        }
    }
}
