/*
 * Parameters for opening a system: the selected ISystem and the frame type currently shown.
 */
using Interfaces.Entities.Systems;
using Types.Views;

namespace Interfaces.Commands
{
    public interface ICmdParamsOpenSystem
    {
        FrameType CurrentFrameType { get; set; }
        ISystem SelectedSystem { get; set; }
    }
}
