using Interfaces.Resources;

namespace Interfaces.Entities.Systems.Cylinders
{
    /// <summary>
    /// Numbering starts at 1 and order must stay fixed, since numeric indexing refers to these
    /// values.
    /// </summary>
    public enum CylinderField
    {
        [ResourceName(ResourceVariables.ESCNAME)] Name = 1,        
        [ResourceName(ResourceVariables.CYLINDERCOLOR)] Color,      
        [ResourceName(ResourceVariables.CYLINDERLOCKTYPE)] LockType,      
        [ResourceName(ResourceVariables.CYLINDERLOCATION)] Location,      
        [ResourceName(ResourceVariables.CYLINDERMODEL)] Model,      
        [ResourceName(ResourceVariables.CYLINDERASIDELENGTH)] ASideLength,      
        [ResourceName(ResourceVariables.CYLINDERBSIDELENGTH)] BSideLength,      
        [ResourceName(ResourceVariables.ESCNOTES)] Notes,     
        /// <summary>
        /// Shares its resource name with LockType.
        /// </summary>
        [ResourceName(ResourceVariables.CYLINDERLOCKTYPE)] CatalogNr,     
        [ResourceName(ResourceVariables.CYLINDERTYPE)] SidesType,      
        // NOTE: Be aware that it is not necessary for all Resource keys referenced by this attribute (above) to contain a value.
        // In those cases, it's possible to specify a key name already existing in the (English) Resources file, such as "Common", to
        // serve merely as a filler. Then however, it's essential to check for the presence of such a value to prevent it from being
        // saved into the datafile!
        // Why not only allow specification of a resourcename if it has a translation? Because we need to preserve a consistent 
        // ID order value to which "numericupdown" indexing refers.
    }
}
