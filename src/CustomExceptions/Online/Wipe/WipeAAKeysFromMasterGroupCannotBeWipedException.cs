/*
 * Wipe exception with no data of its own. The inner exception is optional and defaults to null.
 */
using CustomExceptions.Online.Wipe.Base;
using System;

namespace CustomExceptions.Online.Wipe
{
    public class WipeAAKeysFromMasterGroupCannotBeWipedException : WipeBaseException
    {
        public WipeAAKeysFromMasterGroupCannotBeWipedException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
