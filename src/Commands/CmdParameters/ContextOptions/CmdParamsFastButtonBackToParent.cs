/*
 * Wraps the context option a back-to-parent fast button acts on; the constructor stores it, and
 * the settable property can replace it later, null included.
 */
using Interfaces.UI.ContextOptions;

namespace Commands.CmdParameters.ContextOptions
{
    public class CmdParamsFastButtonBackToParent
    {
        #region Properties

        #region Members

        private IContextOption _ContextOption;

		#endregion


		public IContextOption ContextOption
		{
			get { return _ContextOption; }
			set { _ContextOption = value; }
		}
		#endregion


		#region Constructors

		public CmdParamsFastButtonBackToParent(IContextOption contextOption)
        {
            _ContextOption = contextOption;
        }

		#endregion
	}
}
