/*
 * Internal class with an empty constructor, no data and no base event type.
 */
namespace ZenriTor.Events
{
    class PRIVAREL_ProcessCanceledEventArgs
    {
        public PRIVAREL_ProcessCanceledEventArgs() { }
    }
}
