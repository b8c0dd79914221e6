/*
 * Declares a Windows service logging contract with configurable file and process names, and
 * methods for writing text messages, exceptions and byte payloads.
 */
using System;

namespace Interfaces.WindowServices
{
    public interface IWindowsServiceLogger
    {
        bool LogFileAllMessages { get; set; }
        string ExtraInfoFileName { get; set; }
        string ProcessName { get; set; }
        string LogFileName { get; set; }
        void WriteErrorLog(Exception e);
        void WriteErrorLog(string Message);
        void WriteLog(string Message);
        /// <summary>
        /// Pairs a message with raw bytes; each implementation decides how the bytes are written.
        /// </summary>
        void WriteLogBytes(string Message, byte[] data);
    }
}
