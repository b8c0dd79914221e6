/*
 * Holds one fragment of the lockchart: horizontal and vertical header items and the authorization
 * cells between them. The constructor indexes every header item by identity so that Update can
 * find the stored instance for an incoming item and merge into it in place. When a cylinder's side
 * B type changes, the SideB of its authorization cells is rewritten before the cylinder state is
 * replaced.
 */
using System.Collections.Generic;
using System.Linq;
using Optional;
using Optional.Collections;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartMatrixFragmentDto 
    {
        public IReadOnlyList<LockchartHeaderItemDto> HorizontalHeaderItems { get; }
        public IReadOnlyList<LockchartHeaderItemDto> VerticalHeaderItems { get; }

        public ILockchartAuthorizationItemDtoCollection Authorizations { get; }

        /// <summary>
        /// Built once from both header lists; ToDictionary throws ArgumentException if two items
        /// share an identity, so identities must be unique across both lists together.
        /// </summary>
        private readonly IDictionary<HeaderElementIdentityDto, LockchartHeaderItemDto> _headerItems;

        public LockchartMatrixFragmentDto(
            IReadOnlyList<LockchartHeaderItemDto> horizontalHeaderItems, 
            IReadOnlyList<LockchartHeaderItemDto> verticalHeaderItems,
            ILockchartAuthorizationItemDtoCollection authorizations)
        {
            HorizontalHeaderItems = horizontalHeaderItems;
            VerticalHeaderItems = verticalHeaderItems;
            Authorizations = authorizations;

            _headerItems = HorizontalHeaderItems.Concat(VerticalHeaderItems)
                .ToDictionary(i => i.Identity);
        }

        /// <summary>
        /// An item whose identity is not in this fragment is ignored.
        /// </summary>
        public void Update(LockchartHeaderItemDto item)
        {
            _headerItems
                            .GetValueOrNone(item.Identity)
                            .MatchSome(i => UpdateHeaderItem(i, item));
        }
        
        private void UpdateHeaderItem(LockchartHeaderItemDto original, LockchartHeaderItemDto updated)
        {
            original.Name = updated.Name;
            original.Marking = updated.Marking;

            updated.CylinderProgrammingState.MatchSome(newState =>
            {
                original.CylinderProgrammingState.MatchSome(currentState =>
                {
                    // This comparison must run before UpdateFrom below, which copies SideB over
                    // and would make the two types equal.
                    if (currentState.SideB.SideType != newState.SideB.SideType)
                    {
                        if (updated.Identity.Id != null)
                        {
                            UpdateAuthorizations(updated.Identity.Id.Value, newState);
                        }
                    }

                    currentState.UpdateFrom(newState);
                });
            });
            
            updated.KeyProgrammingState.MatchSome(newState =>
            {
                original.KeyProgrammingState.MatchSome(currentState => currentState.UpdateFrom(newState));
            });
            
        }

        private void UpdateAuthorizations(int updatedCylinderId, CylinderElementStateDto newState)
        {
            // A matching cell gets its SideA copied into SideB when the new side B type is
            // NotInitialized, and gets null otherwise.
            foreach (var authorization in Authorizations.Where(a => updatedCylinderId == a.ElementIdentity.CylinderId))
            {
                authorization.SideB = newState.SideB.SideType == Types.Entities.Systems.CylinderSideType.NotInitialized
                    ? authorization.SideA
                    : (AuthorizationType?) null;
            }
        }
    }
}
