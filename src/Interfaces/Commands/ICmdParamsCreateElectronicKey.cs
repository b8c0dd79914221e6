/*
 * Parameters for creating an electronic key: the system context, the KeyListItemType to create,
 * and a nullable key group id.
 */
using Interfaces.Services;
using System;
using Types.KeyList;

namespace Interfaces.Commands
{
    public interface ICmdParamsCreateElectronicKey
    {
        ISystemContext SystemContext { get; set; }
        Nullable<int> KeyGroupId { get; set; }
        KeyListItemType KeyListItemTypeToCreate { get; set; }
    }
}
