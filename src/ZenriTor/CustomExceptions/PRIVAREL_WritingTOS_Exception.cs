using System;

namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// Exception adding nothing beyond what System.Exception already provides.
    /// </summary>
    public class PRIVAREL_WritingTOS_Exception : Exception
    {
    }
}
