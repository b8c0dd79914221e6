using System;

namespace CLIQAPI.Interfaces
{
    public interface ICLIQAPIExceptionHandler
    {
        void HandleException(Exception e);
    }
}
