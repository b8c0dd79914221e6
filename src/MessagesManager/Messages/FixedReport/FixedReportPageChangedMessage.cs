/*
 * Carries a page number as a string, read-only after construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.FixedReport
{
    public class FixedReportPageChangedMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// Because it is a string, the value is not checked for being numeric or in range; it is
        /// stored exactly as given.
        /// </summary>
        private string _PageNumber;
        #endregion Atributos
        #region Constructores
        public FixedReportPageChangedMessage(string pageNumber)
        {
            _PageNumber = pageNumber;
        }
        #endregion
        #region Propiedades
        public string PageNumber
        {
            get { return _PageNumber; }
        }
        #endregion
    }
}
