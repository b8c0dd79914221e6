using System;

namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// Memberless exception; catch blocks can tell it apart only by type.
    /// </summary>
    public class PRIVAREL_WritingSectionTrickInfo_Exception : Exception
    {
    }
}
