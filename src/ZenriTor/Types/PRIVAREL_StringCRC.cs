/*
 * Three members valued 0, 1 and 2 by order.
 */
namespace ZenriTor.Types
{
	public enum PRIVAREL_StringCRC
	{
			scrcUnknown, 
			scrcModule, 
			scrcMAC
	}
}
