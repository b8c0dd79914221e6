/*
 * Caches the positions of twelve publishing-request columns, covering system and user id pairs,
 * request and processed times, status, result code and three further columns, so that rows can be
 * read by index. Each int starts at -1. The two GenerateFieldIndexes overloads, one per retriever
 * interface, look up the same columns, the first by literal names and the second by nameof. No
 * field here is named IDInstallation, so readiness is tied to SystemIDInstallation instead.
 */
using Interfaces.DataAccess;
using DatabaseManager.Interfaces;

namespace DBFieldIndexers
{
    public class PublishingRequestsFieldIndexer : IDBFieldIndexer, IDatabaseFieldIndexer
    {
        /// <summary>
        /// PublishingRequestID is looked up but is not the initialization marker, so its value does
        /// not affect IsInitialized.
        /// </summary>
        public int PublishingRequestID = -1;
        public int SystemIDInstallation = -1;
        public int SystemID = -1;
        public int RequestDateTime = -1;
        public int UserIDInstallation = -1;
        public int UserID = -1;
        public int Status = -1;
        public int ProcessedDateTime = -1;
        public int ResultCode = -1;
        public int CYMENEX = -1;
        public int AACompanyCode = -1;
        public int GdprAction = -1;

        /// <summary>
        /// This tests SystemIDInstallation against -1, and the other eleven indexes are not
        /// checked.
        /// </summary>
        public bool IsInitialized { get { return SystemIDInstallation != -1; } }

        public void GenerateFieldIndexes(IDBFieldIndexRetriever data)
        {
            PublishingRequestID = data.GetFieldIndex("PublishingRequestID");
            SystemIDInstallation = data.GetFieldIndex("SystemIDInstallation");
            SystemID = data.GetFieldIndex("SystemID");
            RequestDateTime = data.GetFieldIndex("RequestDateTime");
            UserIDInstallation = data.GetFieldIndex("UserIDInstallation");
            UserID = data.GetFieldIndex("UserID");
            Status = data.GetFieldIndex("Status");
            ProcessedDateTime = data.GetFieldIndex("ProcessedDateTime");
            ResultCode = data.GetFieldIndex("ResultCode");
            CYMENEX = data.GetFieldIndex("CYMENEX");
            AACompanyCode = data.GetFieldIndex("AACompanyCode");
            GdprAction = data.GetFieldIndex("GdprAction");
        }

        public void GenerateFieldIndexes(IDatabaseFieldIndexRetriever data)
        {
            // Because the names come from nameof, renaming a field also renames the column asked
            // for in this overload, but not in the literal one above.
            PublishingRequestID = data.GetFieldIndex(nameof(PublishingRequestID));
            SystemIDInstallation = data.GetFieldIndex(nameof(SystemIDInstallation));
            SystemID = data.GetFieldIndex(nameof(SystemID));
            RequestDateTime = data.GetFieldIndex(nameof(RequestDateTime));
            UserIDInstallation = data.GetFieldIndex(nameof(UserIDInstallation));
            UserID = data.GetFieldIndex(nameof(UserID));
            Status = data.GetFieldIndex(nameof(Status));
            ProcessedDateTime = data.GetFieldIndex(nameof(ProcessedDateTime));
            ResultCode = data.GetFieldIndex(nameof(ResultCode));
            CYMENEX = data.GetFieldIndex(nameof(CYMENEX));
            AACompanyCode = data.GetFieldIndex(nameof(AACompanyCode));
            GdprAction = data.GetFieldIndex(nameof(GdprAction));
        }
    }
}
