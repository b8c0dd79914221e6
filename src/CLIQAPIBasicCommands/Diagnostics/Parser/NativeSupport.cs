/*
 * Gives the marshalled byte size of a struct type.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Parser;

public class NativeSupport
{
    public static int GetRawStructSize<T>() where T : struct => System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
}
