using System;
using Types.Services.Customization.Fields;

namespace Conversions.Services.Customization
{
    /// <summary>
    /// Class FieldConversions.
    /// </summary>
    public static class FieldConversions
    {
        /// <summary>
        /// Data models the field collection to string.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <returns>System.String.</returns>
        public static string DataModelFieldCollectionToString(DataModelFieldCollection collection)
        {
            // Always returns an empty string whatever the collection holds, including null.
            return "";
        }
    }
}
