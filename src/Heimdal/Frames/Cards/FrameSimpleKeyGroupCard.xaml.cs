/*
 * Code-behind that only loads the control's content defined in XAML.
 */
using System.Windows.Controls;

namespace Heimdal.Frames.Cards
{
    public partial class FrameSimpleKeyGroupCard : UserControl
    {
        public FrameSimpleKeyGroupCard()
        {
            InitializeComponent();
        }
    }
}
