/*
 * Reads a byte event code field and shows the event name that the system log name parser returns
 * in place of the number. Create builds one with the default SysLogEventNameParser, while the
 * constructor accepts any ISysLogEventNameParser.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
	public class SysLogEventNameEntityConverter : IEntityFieldConverter
	{
		private readonly ISysLogEventNameParser _sysLogEventNameParser;

		public SysLogEventNameEntityConverter(ISysLogEventNameParser sysLogEventNameParser)
		{
			_sysLogEventNameParser = sysLogEventNameParser;
		}

		public ValueEntityWithOptionalComment Convert<T>(T entity)
		{
			// The field is read as a byte, so it must hold a byte-typed value such as
			// SystemLogEntry.EventCode.
			var eventCode = EntityValueConverter.GetValue<T, byte>(entity);

			var eventName = _sysLogEventNameParser.GetEventCodeName(eventCode);

			return (ValueEntityWithOptionalComment) eventName;
		}

		public static SysLogEventNameEntityConverter Create()
		{
			return new SysLogEventNameEntityConverter(new SysLogEventNameParser());
		}
	}
}
