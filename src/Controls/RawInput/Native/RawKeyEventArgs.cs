using System;

namespace Controls.RawInput.Native
{
    /// <summary>
    /// One key going down or up, with the USB vendor and product id of the keyboard that sent it.
    /// A handler sets SuppressKey or SuppressChar to keep the key's keyboard or character message
    /// from the window.
    /// </summary>
    public class RawKeyEventArgs : EventArgs
    {
        public RawKeyEventArgs(int vendorId, int productId, int virtualKey, bool isKeyUp)
        {
            VendorId = vendorId;
            ProductId = productId;
            VirtualKey = virtualKey;
            IsKeyUp = isKeyUp;
        }

        public int VendorId { get; }
        public int ProductId { get; }
        public int VirtualKey { get; }
        public bool IsKeyUp { get; }
        public bool SuppressKey { get; set; }
        public bool SuppressChar { get; set; }
    }
}
