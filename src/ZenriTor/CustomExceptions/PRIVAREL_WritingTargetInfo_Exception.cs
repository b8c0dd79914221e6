using System;

namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// Exception with no members of its own; its type is the signal.
    /// </summary>
    public class PRIVAREL_WritingTargetInfo_Exception : Exception
    {
    }
}
