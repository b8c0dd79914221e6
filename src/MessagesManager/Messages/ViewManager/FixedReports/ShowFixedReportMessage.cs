/*
 * Carries a FixedReportType plus several untyped object values; each of the three constructors
 * fills a different subset, and whatever a constructor skips stays null.
 */
#region Using directives

using Interfaces.Managers;
using Types.FixedReports;

#endregion

namespace MessagesManager.Messages.ViewManager.FixedReports
{
    public class ShowFixedReportMessage : IMessageBase
    {
        #region Properties

        private FixedReportType _Type;

        /// <summary>
        /// Declared as object, so receivers must cast to whatever type the sender stored; nothing
        /// checks that type when the message is built.
        /// </summary>
        private object _Parameter;

        private object _HasHandOutItems;
        private object _HasHandInItems;
        private object _HasEstimatedHandInChangedItems;

        private object _PrintDirectly;

        public FixedReportType Type => _Type;

        public object Parameter => _Parameter;

        public object PrintDirectly => _PrintDirectly;

        public object HasHandOutItems => _HasHandOutItems;
        public object HasHandInItems => _HasHandInItems;
        public object HasEstimatedHandInChangedItems => _HasEstimatedHandInChangedItems;

        #endregion

        #region Construction

        public ShowFixedReportMessage(FixedReportType type, object parameter)
        {
            _Type = type;
            _Parameter = parameter;
        }

        /// <summary>
        /// Sets PrintDirectly on top of the two-argument form; the three hand-in and hand-out
        /// members stay null.
        /// </summary>
        public ShowFixedReportMessage(FixedReportType type, object parameter, object printDirectly)
        {
            _Type = type;
            _Parameter = parameter;
            _PrintDirectly = printDirectly;
        }

        /// <summary>
        /// Takes no parameter argument, so Parameter and PrintDirectly stay null; a receiver must
        /// check which members are non-null to know which form was used.
        /// </summary>
        public ShowFixedReportMessage(FixedReportType type, object hasHandOutItems, object hasHandInItems,
            object hasEstimatedHandInChangedItems)
        {
            _Type = type;
            _HasHandOutItems = hasHandOutItems;
            _HasHandInItems = hasHandInItems;
            _HasEstimatedHandInChangedItems = hasEstimatedHandInChangedItems;
        }

        #endregion
    }
}
