using ViewModels.AAKeyCard;

namespace Heimdal.Views.Users
{
    /// <summary>
    /// Interaction logic for VChangeAAKeyPinCard.xaml
    /// </summary>
    public partial class VChangeAAKeyPinCard : Controls.Windows.MoveableWindow
    {
        /// <summary>
        /// The PIN change window binds wholly to the given view model.
        /// </summary>
        public VChangeAAKeyPinCard( VMChangeAAKeyPinCard viewModel )
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
