/*
 * Groups downloader errors under EntityException, handing the required inner exception to the
 * base.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Downloader.Base
{
    public class DownloaderException : EntityException
    {
        public DownloaderException(Exception innerException) :
            base(innerException)
        { }
    }
}
