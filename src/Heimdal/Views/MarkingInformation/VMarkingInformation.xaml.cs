using Controls.Windows;

namespace Heimdal.Views.MarkingInformation
{
    public partial class VMarkingInformation : MoveableWindow
    {
        public VMarkingInformation()
        {
            InitializeComponent();
        }
    }
}
