/*
 * Maps system log event codes 0 to 11 to fixed names, and any other byte to a text that includes
 * the number, so no input throws.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
	public class SysLogEventNameParser : ISysLogEventNameParser
	{
		public string GetEventCodeName(byte sysLogEventCode)
		{
			return sysLogEventCode switch
			{
				0 => "POR",
				1 => "Brownout",
				2 => "Watchdog",
				3 => "Communication error",
				4 => "Quartz failure",
				5 => "Low battery",
				6 => "Detections in lock",
				7 => "Detections not in lock",
				8 => "NAK_MemCks received",
				9 => "List size too big",
				10 => "E2PROM tamper flag",
				11 => "Bad secure page address",
				_ => $"Unknown system log event code: {sysLogEventCode}"
			};
		}
	}
}
