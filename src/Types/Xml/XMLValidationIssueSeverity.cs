/*
 * Two severity levels for XML validation issues, Warning and Error.
 */
using System.Xml;
using Types.Wipe;

namespace Types.Xml
{
    public enum XMLValidationIssueSeverity
    {
        /// <summary>
        /// Value zero, so an unset severity defaults to Warning.
        /// </summary>
        Warning,
        Error
    }
}
