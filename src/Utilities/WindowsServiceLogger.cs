/*
 * Appends timestamped lines to daily log files in a folder under the application base directory.
 * Every write rebuilds the file name from the date, optional extra info, process name, base name
 * and a rollover counter, and a change of date moves writing to a new file. After every 50000 or
 * so counted writes the file size is checked, and the counter goes up once the file passes 25 MB.
 * Error writes always go to the file, while plain and byte writes are dropped unless
 * LogFileAllMessages is true. All writes share one lock taken on a string literal.
 */
namespace Utilities
{
    #region Namespaces

    using System;
    using System.IO;
    using System.Text;
    using Interfaces.WindowServices;

    #endregion

    public class WindowsServiceLogger : IWindowsServiceLogger
    {
        #region Constructors
        /// <summary>
        /// Creates the log folder at construction; Path.Combine lets an absolute logFolder replace
        /// the base directory.
        /// </summary>
        public WindowsServiceLogger(string extraInfoFileName, string logFolder)
        {
            _PathBaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            _BasePathLogFile = Path.Combine(PathBaseDirectory, logFolder);        
            _ExtraInfoFileName = extraInfoFileName;
        
            if (!Directory.Exists(PathLogFile))
            {
                Directory.CreateDirectory(PathLogFile);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Every write overwrites this through GetCurrentLogFileName, so a value set from outside
        /// lasts only until the next write.
        /// </summary>
        public string LogFileName
        {
            get { return _LogFileName; }
            set { _LogFileName = value; }
        }

        #endregion

        #region Methods
        public void WriteErrorLog(Exception e)
        {
            // The literal is interned, so every logger instance shares this lock, and the nested
            // WriteLog calls re-enter it on the same thread.
            lock ("Log")
            {
                StreamWriter writer = null;

                // The date is checked first, so a day change already moves this line into the new
                // day's file.
                CheckDateTimeNowChanged();

                GetCurrentLogFileName();

                writer = new StreamWriter(LogFileName, true);
            
                // Error lines separate source and message with " : " and "; ", while the other
                // writes use "*" after the timestamp.
                writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffff") + " : " + (e.Source ?? string.Empty).Trim() + "; " +
                                 e.Message.Trim());
                writer.Flush();
                writer.Close();

                // This counts toward the rollover check, but only the other writes compare the
                // count and start the check.
                Messages++;
            }
        }

        public void WriteErrorLog(string Message)
        {
            lock ("Log")
            {
                // Building the name before the date check still ends on the new day's file,
                // because a date change runs WriteLog, which rebuilds the name.
                GetCurrentLogFileName();

                CheckDateTimeNowChanged();
                var writer = new StreamWriter(LogFileName, true);
                writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffff") + "*" + Message.Trim());
                writer.Flush();
                writer.Close();

                // The comparison uses the count before the increment: starting from 0, the 50002nd
                // counted write sees 50001 > 50000, and the count is set to 1 before the check so
                // the nested writes cannot start it again.
                if (Messages++ > CheckMessagesNumber)
                {
                    var actualCountMesage = Messages;
                    Messages = 1;
                    // Runs while the lock is held; its own WriteLog calls re-enter the lock.
                    CheckEverySomeMessages();
                    WriteLog("Library.InternalMessage  CheckMessagesNumber Reached. Current Messages:" +
                             actualCountMesage + "  CheckMessagesNumber:" + CheckMessagesNumber);
                }
            }
        }

        public void WriteLog(string Message)
        {
            GetCurrentLogFileName();

            // When this is false the line is skipped, and so are the date check and the internal
            // notices that go through WriteLog.
            if (LogFileAllMessages)
            {
                lock ("Log")
                {
                    CheckDateTimeNowChanged();
                    var writer = new StreamWriter(LogFileName, true);
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffff") + "*" + Message.Trim());
                    writer.Flush();
                    writer.Close();

                    if (Messages++ > CheckMessagesNumber)
                    {
                        var actualCountMesage = Messages;
                        Messages = 1;
                        CheckEverySomeMessages();
                        WriteLog("Library.InternalMessage  CheckMessagesNumber Reached. Current Messages:" +
                                 actualCountMesage + "  CheckMessagesNumber:" + CheckMessagesNumber);
                    }
                }
            }
        }

        /// <summary>
        /// data must not be null; each byte becomes a space and two uppercase hex digits, so "rx"
        /// with bytes 0x0A and 0xFF is logged as "rx  0A FF".
        /// </summary>
        public void WriteLogBytes(string Message, byte[] data)
        {
            GetCurrentLogFileName();
            var hexBytes = new StringBuilder();

            for (int i = 0, l = data.Length; i < l; i++)
            {
                hexBytes.AppendFormat(" {0:X2}", data[i]);
            }
            Message = Message + " " + hexBytes.ToString();
            if (LogFileAllMessages)
            {
                lock ("Log")
                {
                    CheckDateTimeNowChanged();
                    var writer = new StreamWriter(LogFileName, true);
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffff") + "*" + Message.Trim());
                    writer.Flush();
                    writer.Close();

                    if (Messages++ > CheckMessagesNumber)
                    {
                        var actualCountMesage = Messages;
                        Messages = 1;
                        CheckEverySomeMessages();
                        WriteLog("Library.InternalMessage  CheckMessagesNumber Reached. Current Messages:" +
                                 actualCountMesage + "  CheckMessagesNumber:" + CheckMessagesNumber);
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resolves a full path from date, extra info, process name, base name and counter, then
        /// records the change through WriteLog.
        /// </summary>
        private void SetLogFileName()
        {
            var oldLogFileName = LogFileName;

            try
            {
                LogFileName = Path.Combine(PathLogFile, DateTimeNow + "_" + ExtraInfoFileName + "_" + ProcessName + "_" +
                                           FileName + FileLogCount + ".log");

                var fullLogFileName = Path.GetFullPath(LogFileName);

                LogFileName = fullLogFileName;

                WriteLog(" Library.InternalMessage  Changing LogFileName. New: " + LogFileName + "   Old: " +
                         oldLogFileName);
            }
            catch
            {
                // If building the path throws, the name parts go back to their defaults and
                // today's date, and the path is set without GetFullPath and without a log line.
                ProcessName = "Process";
                FileName = "LogFile";
                DateTimeNow = DateTime.Now.ToString("yyyyMMdd");
                FileLogCount = "1";
                LogFileName = Path.Combine(PathLogFile, DateTimeNow + "_" + ExtraInfoFileName + "_" + ProcessName + "_" +
                                           FileName + FileLogCount + ".log");
            }
        }

        /// <summary>
        /// When the current file is larger than the limit, the counter goes up by one, for example
        /// "1" to "2", so later names end in _2.log; an empty or non-numeric counter starts again
        /// at "1".
        /// </summary>
        private void CheckEverySomeMessages()
        {
            try
            {
                GetCurrentLogFileName();

                // FileInfo.Length throws for a missing file; the empty catch below swallows that
                // and any other failure.
                var fileinfo = new FileInfo(LogFileName);

                var fileSize = fileinfo.Length;

                if (fileSize > CheckFileLogMaxSize)
                {
                    //Vamos criar o ficheiro log com um contador.
                    var logMessage = "FileLog size exceeds max FileLog Size. Current size: " + fileSize +
                                     " CheckFileLogMaxSize:" + CheckFileLogMaxSize;

                    if (String.IsNullOrEmpty(FileLogCount))
                    {
                        FileLogCount = "1";
                    }
                    else
                    {
                        //Convert a integer
                        var numberfilelogcount = 1;

                        if (int.TryParse(FileLogCount, out numberfilelogcount))
                        {
                            numberfilelogcount++;
                            FileLogCount = numberfilelogcount.ToString();
                        }
                        else
                        {
                            FileLogCount = "1";
                        }
                    }

                    SetLogFileName();

                    // Both size notices go through WriteLog, so they appear only when
                    // LogFileAllMessages is true.
                    WriteLog(logMessage);
                }
                else
                {
                    WriteLog("FileLog size NOT exceeds max FileLog Size. Current size: " + fileSize);
                }
            }
            catch
            {
            }
        }

        #endregion
        #region Internal Resources

        /// <summary>
        /// Size is checked only after this many counted writes, so a file can grow past the limit
        /// between checks.
        /// </summary>
        private const int CheckMessagesNumber = 50000;
        /// <summary>
        /// 25 × 1024 × 1024 bytes.
        /// </summary>
        private const int CheckFileLogMaxSize = 26214400;
        private string _BasePathLogFile;
        /// <summary>
        /// Set to today at construction and compared with today's date on writes to detect a day
        /// change.
        /// </summary>
        private string _DateTimeNow = DateTime.Now.ToString("yyyyMMdd");
        private string _ExtraInfoFileName;
        private string _ExtraLevelPathLogFile = "";
        /// <summary>
        /// Kept as text; CheckEverySomeMessages parses and increments it.
        /// </summary>
        private string _FileLogCount = "1";
        private string _FileName = "LogFile";
        private bool _LogFileAllMessages;
        private string _LogFileName;
        private int _Messages;
        private string _PathBaseDirectory;
        private string _ProcessName = "Process";

        #endregion

        #region Private Properties

        private string PathBaseDirectory
        {
            get => _PathBaseDirectory;
            set => _PathBaseDirectory = value;
        }

        /// <summary>
        /// Adds the extra level as a subfolder only when it is not empty.
        /// </summary>
        private string PathLogFile => string.IsNullOrEmpty(ExtraLevelPathLogFile)
            ? _BasePathLogFile
            : Path.Combine(_BasePathLogFile, ExtraLevelPathLogFile);

        private string DateTimeNow
        {
            get => _DateTimeNow;
            set => _DateTimeNow = value;
        }

        private string FileName
        {
            get => _FileName;
            set => _FileName = value;
        }

        private string FileLogCount
        {
            get => _FileLogCount;
            set => _FileLogCount = value;
        }

        private int Messages
        {
            get => _Messages;
            set => _Messages = value;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// With the defaults and no extra info the name has the form
        /// yyyyMMdd_Process_LogFile_1.log; extra info, when set, comes right after the date.
        /// </summary>
        private void GetCurrentLogFileName()
        {
            if (String.IsNullOrEmpty(ExtraInfoFileName))
                LogFileName = Path.Combine(PathLogFile,
                    DateTimeNow + "_" + ProcessName + "_" + FileName + "_" + FileLogCount + ".log");
            else
                LogFileName = Path.Combine(PathLogFile,
                    DateTimeNow + "_" + ExtraInfoFileName + "_" + ProcessName + "_" + FileName + "_" + FileLogCount +
                    ".log");
        }

        private void CheckDateTimeNowChanged()
        {
            // Compares against the current date on every call, so the first write after midnight
            // switches files.
            if (DateTimeNow != DateTime.Now.ToString("yyyyMMdd"))
            {
                var oldDateTimeNow = DateTimeNow;

                DateTimeNow = DateTime.Now.ToString("yyyyMMdd");

                SetLogFileName();

                WriteLog("Library.InternalMessage  Changed DateTimeNow. New: " + DateTimeNow + "   Old: " +
                         oldDateTimeNow);
            }
        }

        #endregion

        #region Properties

        private string ExtraLevelPathLogFile
        {
            get => _ExtraLevelPathLogFile;
            set => _ExtraLevelPathLogFile = value;
        }

        public string ExtraInfoFileName
        {
            get { return _ExtraInfoFileName; }
            set { _ExtraInfoFileName = value; }
        }

        public string ProcessName
        {
            get { return _ProcessName; }
            set { _ProcessName = value; }
        }

        /// <summary>
        /// False by default, so only WriteErrorLog reaches the file unless a caller turns this on.
        /// </summary>
        public bool LogFileAllMessages
        {
            get { return _LogFileAllMessages; }
            set { _LogFileAllMessages = value; }
        }

        #endregion

    }
}
