/*
 * Parameters for creating an electronic product: the untyped selected item and an authorization
 * flag.
 */
using System;

namespace Interfaces.Commands
{
    public interface ICmdParamsElectronicProductListCreateElectronicProduct
    {
        Object SelectedItem { get; set; }
        bool IsAuthorized { get; set; }
    }
}
