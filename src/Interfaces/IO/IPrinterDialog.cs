/*
 * Declares a printer dialog whose result comes back as an untyped object.
 */
namespace Interfaces.IO
{
    public interface IPrinterDialog
    {
        object ShowDialog();
    }
}
