/*
 * Holds one FixedReportType that is fixed at construction and exposed without a setter.
 */
using Interfaces.Managers;
using Types.FixedReports;

namespace MessagesManager.Messages.FixedReport
{
    public class FixedReportPrintMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// The class stores whatever report type value is passed and makes no check of its own.
        /// </summary>
        private FixedReportType _FixedReportType;
        #endregion Atributos

        #region Constructores
        public FixedReportPrintMessage(FixedReportType fixedReportType)
        {
            _FixedReportType = fixedReportType;
        }
        #endregion

        #region Propiedades
        public FixedReportType FixedReportType
        {
            get { return _FixedReportType; }
        }
        #endregion
    }
}
