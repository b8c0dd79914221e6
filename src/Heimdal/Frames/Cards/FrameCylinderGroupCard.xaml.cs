using System.Windows.Controls;
using ViewModels.Frames;

namespace Heimdal.Frames.Cards
{
    /// <summary>
    /// The card of the cylinder group selected in the group list.
    /// </summary>
    public partial class FrameCylinderGroupCard : UserControl
    {
        public FrameCylinderGroupCard(CylinderGroupCardViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
