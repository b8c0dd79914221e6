namespace Commands.CLIQ
{
    using Base;
    using IoCContainer;
    using Interfaces.Actions;
    using System.Windows.Input;
    using Strings;

    /// <summary>
    /// Defines the <see cref="CmdIdentifyElement" />
    /// </summary>
    public class CmdIdentifyElement : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdIdentifyElement"/> class.
        /// </summary>
        public CmdIdentifyElement()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool OnCanExecute(object parameter)
        {
            // Always enabled, whatever the parameter.
            return true;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            // The parameter is ignored. The command only shows the feature-under-construction
            // message.
            MessageDialog.ShowUnderConstruction(StringHelper.StringGroups.StringGroup_Misc.FeatureUnderConstruction);
        }
    }
}
