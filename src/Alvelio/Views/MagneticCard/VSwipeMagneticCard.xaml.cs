/*
 * Shows a window that gathers card-reader keystrokes captured as raw input and passes each swipe
 * to the view model as one string. Raw input messages reach the channel through a hook installed
 * on the window's HWND once it exists. The channel raises key presses, which the character source
 * turns into characters. Characters are buffered, and a one-second timer started by the first
 * character delivers the buffer and clears it. Dispose removes the hook and releases the channel.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Controls.RawInput.Chars;
using Controls.RawInput.Native;
using Controls.Windows;
using Telerik.Windows.Controls;
using ViewModels.MagneticCard;

namespace Alvelio.Views.MagneticCard
{
    /// <summary>
    /// Interaction logic for VSwipeMagneticCard.xaml
    /// </summary>
    public partial class VSwipeMagneticCard : MoveableWindow, IDisposable
    {
        private readonly RawInputChannel _rawInputChannel;
        private readonly WindowInteropHelper _windowInteropHelper;

        public CharacterSource CharacterSource { get; }

        public VSwipeMagneticCard(VMSwipeMagneticCard vm)
        {
            StringBuilder cardReadBuffer = new StringBuilder();
            // A swipe is every character that arrives within one second of the batch's first
            // character; e.g. characters at 0 ms and 300 ms are delivered together at the 1000 ms
            // tick.
            DispatcherTimer cardReadTimer = new DispatcherTimer {Interval = TimeSpan.FromMilliseconds(1000)
                                                                };

            _rawInputChannel = RawInputChannel.Create();
            CharacterSource = new CharacterSource(new DoNotInterceptTranslator());
            _rawInputChannel.KeyPressed += CharacterSource.OnKeyPressed;
            
            InitializeComponent();

            DataContext = vm;

            // Input from the device identified by this ID pair goes through the nested translator
            // chain built here.
            CharacterSource.AddKeyTranslator(MagtekCardReaderTranslator.MagTekVid,
                                              MagtekCardReaderTranslator.MagTekCardReaderPid,
                                             new StopProcessingTranslator
                                             (
                                                new StopKeyProcessingTranslator(new MagtekCardReaderTranslator())
                                             ));

            // Its Handle is only non-zero once the window's HWND exists, which is why hooking
            // waits for OnSourceInitialized.
            _windowInteropHelper = new WindowInteropHelper(this);
            
            CharacterSource.CharInput += (sender, args) =>
            {
                // Starting only when idle keeps the one-second window measured from the batch's
                // first character.
                if (!cardReadTimer.IsEnabled) cardReadTimer.Start();

                cardReadBuffer.Append(args.InputChar);
            };

            cardReadTimer.Tick += (o, e) =>
            {
                vm.OnCardSwiped(cardReadBuffer.ToString());

                // Clearing and stopping here let the next character begin a fresh batch.
                cardReadBuffer.Clear();
                ReaderTextBox.Focus();
                cardReadTimer.Stop();
            };
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            StartWndProcHandler();

            base.OnSourceInitialized(e);
        }

        private void StartWndProcHandler()
        {
            HwndSource source = HwndSource.FromHwnd(_windowInteropHelper.Handle);
            source.AddHook(_rawInputChannel.WndProc);
            _rawInputChannel.HookUp(source.Handle);
        }

        public void Dispose()
        {
            HwndSource.FromHwnd(_windowInteropHelper.Handle)?.RemoveHook(_rawInputChannel.WndProc);
            _rawInputChannel?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
