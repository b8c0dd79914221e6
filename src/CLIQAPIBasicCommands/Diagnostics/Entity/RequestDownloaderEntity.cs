/*
 * Immutable record of the downloader response with three integer fields set once in the
 * constructor; the class attributes give its report header and subheader, and each property names
 * the converter type that renders it, so a field's presentation changes through its attribute.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("DldRqv")]
    [EntitySubheader("Determine which firmware is loaded and active")]
    public class RequestDownloaderEntity
    {
        [EntityName("Downloader key")]
        [EntityConverter(typeof(DownloaderKeyEntityFieldConverter))]
        public int DownloaderKey { get; }

        [EntityName("Device code")]
        [EntityConverter(typeof(DeviceCodeEntityFieldConverter))]
        public int DeviceCode { get; }

        [EntityName("Application version")]
        [EntityConverter(typeof(ApplicationVersionEntityFieldConverter))]
        public int ApplicationVersion { get; }

        public RequestDownloaderEntity(int downloaderKey, int deviceCode, int applicationVersion)
        {
            DownloaderKey = downloaderKey;
            DeviceCode = deviceCode;
            ApplicationVersion = applicationVersion;
        }
    }
}
