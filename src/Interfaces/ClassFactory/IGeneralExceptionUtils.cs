/*
 * Declares helpers to handle, show or log an Exception, or to get its message string.
 */
using System;

namespace Interfaces.ClassFactory
{
    public interface IGeneralExceptionUtils
    {
        void HandleGeneralExceptions(Exception e);
        void ShowExceptionMessage(Exception e);
        void LogException(Exception e);
        string GetExceptionMessage(Exception e);
    }
}
