using System;
using CustomExceptions.General.Others;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Runs one read and adds its entity; a command the element refuses adds an error entry in its
    /// place, so the rest of the report is still read.
    /// </summary>
    public class CliqActionRegistrar : ICliqActionRegistrar
    {
        private readonly ICliqElementActionExceptionsHandler _exceptionsHandler;

        public CliqActionRegistrar(ICliqElementActionExceptionsHandler exceptionsHandler)
        {
            _exceptionsHandler = exceptionsHandler;
        }

        public void AddToCollector<T>(Func<T> action, IDebuggingContentCollector contentCollector) where T : class
        {
            T entity;
            try
            {
                entity = action();
            }
            catch (ExecuteCommandBaseException e)
            {
                contentCollector.Add(_exceptionsHandler.Handle(e));
                return;
            }

            contentCollector.Add(entity);
        }
    }
}
