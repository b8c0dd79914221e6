/*
 * Exception adding no members, so catch blocks tell it apart by type.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingTargetInfo_Exception : Exception
    {
    }
}
