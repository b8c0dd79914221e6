using Controls.Windows;
using Heimdal.Frames.Cards;
using ViewModels.SystemCard;

namespace Heimdal.Views.Systems
{
    /// <summary>
    /// The window of the system card: it shows the system card frame over the card's view model.
    /// </summary>
    public partial class VSystemCard : MoveableWindow
    {
        public VSystemCard(VMSystemCard vm)
        {
            InitializeComponent();
            DataContext = vm;
            Content = new FrameSimpleSystemCard(vm);
        }
    }
}
