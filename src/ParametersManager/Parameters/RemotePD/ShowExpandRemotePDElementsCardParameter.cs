/*
 * Tells the expand card which remote PD list item type to work on; the enum value is copied in at
 * construction and read back through Type, with no check that it is a defined member.
 */
using System;

using ParametersManager.Parameters.Base;
using Types.ElectronicProducts.RemotePDList;

namespace ParametersManager.Parameters.RemotePD
{
    public class ShowExpandRemotePDElementsCardParameter : BaseParameter
    {
        #region Fields
        RemotePDListItemType _Type;
        #endregion

        #region Constructors
        public ShowExpandRemotePDElementsCardParameter(RemotePDListItemType type)
        {
            _Type = type;
        }

        #endregion

        #region Properties
        public RemotePDListItemType Type { get { return _Type; } }
        #endregion
    }
}
