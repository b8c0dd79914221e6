/*
 * Exception with no custom members; its type carries the meaning.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingCreatorInfo_Exception : Exception
    {
    }
}
