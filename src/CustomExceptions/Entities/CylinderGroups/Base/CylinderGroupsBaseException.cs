/*
 * Base for the cylinder group exceptions; passes the required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.CylinderGroups.Base
{
    public class CylinderGroupsBaseException : EntityException
    {
        public CylinderGroupsBaseException(Exception innerException)
             : base(innerException)
        {
        }
    }
}
