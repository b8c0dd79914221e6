using System.Windows;
using Controls.Windows;
using ViewModels.MagneticCard;

namespace Heimdal.Views.Dialogs
{
    public partial class VPINCode : MoveableWindow
    {
        private readonly VMPINCode _viewModel;

        public VPINCode(VMPINCode viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            DataContext = viewModel;
        }

        /// <summary>
        /// A password box cannot be bound: the typed code goes to the view model as it changes.
        /// </summary>
        private void OnPINCodeChanged(object sender, RoutedEventArgs e)
        {
            _viewModel.SetPINCode(pinCode.Password);
        }
    }
}
