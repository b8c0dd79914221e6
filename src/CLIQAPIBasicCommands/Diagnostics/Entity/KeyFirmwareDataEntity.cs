/*
 * Key firmware timing values: a hard try setting and two delays, one for good conditions and one
 * for bad. The constructor only stores its arguments, and unlike the cylinder classes there are no
 * motor fields.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    public class KeyFirmwareDataEntity : FirmwareDataEntity
    {
        private const string Ms = "ms";

        public KeyFirmwareDataEntity(short hardTry, short delayGoodConditions, short delayBadConditions)
        {
            HardTry = hardTry;
            DelayGoodConditions = delayGoodConditions;
            DelayBadConditions = delayBadConditions;
        }

        /// <summary>
        /// HardTry has no converter, so it is shown as a bare number, while both delays get the
        /// 'ms' suffix.
        /// </summary>
        [EntityName("Hard try")]
        public short HardTry { get; }

        [EntityName("Delay good conditions")]
        [AppendStringConverter(Ms)]
        public short DelayGoodConditions { get; }

        [EntityName("Delay bad conditions")]
        [AppendStringConverter(Ms)]
        public short DelayBadConditions { get; }
    }
}
