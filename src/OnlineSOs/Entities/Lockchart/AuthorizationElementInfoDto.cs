namespace OnlineSOs.Entities.Lockchart
{
    /// <summary>
    /// This is not a data contract. ElementIdentity and IsCylinderExported are fixed at
    /// construction, and the two programmed flags change only through UpdateProgrammingInfo.
    /// </summary>
    public class AuthorizationElementInfoDto
    {
        public AuthorizationElementInfoDto(
            LockchartAuthorizationElementIdentityDto elementIdentity,
            bool isKeyProgrammed,
            bool isCylinderSideProgrammed,
            bool isCylinderExported
        )
        {
            ElementIdentity = elementIdentity;
            IsKeyProgrammed = isKeyProgrammed;
            IsCylinderSideProgrammed = isCylinderSideProgrammed;
            IsCylinderExported = isCylinderExported;
        }

        /// <summary>
        /// Identity of the element.
        /// </summary>
        public LockchartAuthorizationElementIdentityDto ElementIdentity { get; }

        /// <summary>
        /// Whether the key is programmed.
        /// </summary>
        public bool IsKeyProgrammed { get; private set; }

        /// <summary>
        /// Whether the cylinder is programmed on the right side.
        /// </summary>
        public bool IsCylinderSideProgrammed { get; private set; }

        /// <summary>
        /// Whether the cylinder has been exported from the Lockchart software.
        /// </summary>
        public bool IsCylinderExported { get; }

        /// <summary>
        /// Called when a header element in the cache is updated, this updates the programming state of the header element.
        /// </summary>
        public void UpdateProgrammingInfo(LockchartHeaderItemDto item, AuthorizationSide side)
        {
            // An absent state leaves the flag as it was. The flag changes only when the item's
            // identity matches this element's key header.
            item.KeyProgrammingState.MatchSome(s =>
                {
                    if (ElementIdentity.GetKeyHeaderIdentity().Equals(item.Identity))
                    {
                        IsKeyProgrammed = s.IsProgrammed;
                    }
                }
            );
            
            // This check is separate from the key check, so one item can update the key flag, the
            // cylinder flag, both or neither.
            item.CylinderProgrammingState.MatchSome(s =>
                {
                    if (ElementIdentity.GetCylinderHeaderIdentity().Equals(item.Identity))
                    {
                        // Reads the programmed state for the given side only.
                        IsCylinderSideProgrammed = s.IsSideProgrammed(side);
                    }
                }
            );
        }
    }
}
