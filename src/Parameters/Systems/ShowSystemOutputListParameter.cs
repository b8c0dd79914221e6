/*
 * Pairs a list of systems with a title for an output list view.
 */
using ParametersManager.Parameters.Base;
using System.Collections.Generic;

namespace Parameters.Systems
{
    public class ShowSystemOutputListParameter : BaseParameter
    {
        #region Fields
        List<Interfaces.Misc.ISystemNotTranfered> _Systems;
        string _Title;
        #endregion

        #region Constructors
        /// <summary>
        /// The list reference is stored, not copied, so items the caller adds or removes after
        /// construction show up through Systems; null values for either argument are kept as null.
        /// </summary>
        public ShowSystemOutputListParameter(List<Interfaces.Misc.ISystemNotTranfered> systems, string title)
        {
            _Systems = systems;
            _Title = title;
        }
        #endregion

        #region Properties
        public List<Interfaces.Misc.ISystemNotTranfered> Systems { get { return _Systems; } }
        public string Title { get { return _Title; } }
        #endregion
    }
}
