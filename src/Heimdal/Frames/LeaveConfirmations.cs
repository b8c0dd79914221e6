using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.UI;

namespace Heimdal.Frames
{
    /// <summary>
    /// Asks the frame now shown whether it may be left; a frame that does not ask lets it go.
    /// </summary>
    public class CurrentFrameLeaveConfirmation : ILeaveConfirmation
    {
        private readonly IApplicationContextServiceAdminTool _adminTool;
        private readonly IMainFrameManager _mainFrameManager;

        public CurrentFrameLeaveConfirmation(IApplicationContextServiceAdminTool adminTool, IMainFrameManager mainFrameManager)
        {
            _adminTool = adminTool;
            _mainFrameManager = mainFrameManager;
        }

        public Task<bool> CanLeave() =>
            _mainFrameManager.GetFrame(_adminTool.ActiveFrame) is ILeaveConfirmable frame ? frame.CanLeave() : Task.FromResult(true);
    }

    /// <summary>
    /// Asks each confirmation in turn; the first that refuses stops the leave, and the ones after it
    /// are not asked.
    /// </summary>
    public class CompositeLeaveConfirmation : ILeaveConfirmation
    {
        private readonly IEnumerable<ILeaveConfirmation> _confirmations;

        public CompositeLeaveConfirmation(IEnumerable<ILeaveConfirmation> confirmations)
        {
            _confirmations = confirmations;
        }

        public async Task<bool> CanLeave()
        {
            foreach (var confirmation in _confirmations)
            {
                if (!await confirmation.CanLeave())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
