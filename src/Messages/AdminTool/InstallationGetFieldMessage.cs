/*
 * Wraps one IGetInstallationFieldResult as an IMessageBase for installation field lookups. The
 * constructor stores the result reference as given, and the setter may replace it later.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.AdminTool
{
    public class InstallationGetFieldMessage : IMessageBase
    {
        private IGetInstallationFieldResult _FieldResult;

        public InstallationGetFieldMessage(IGetInstallationFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetInstallationFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
