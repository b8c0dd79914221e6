/*
 * Carries no data; its type alone marks that electronic products were exported.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductsExportedMessage : IMessageBase
    {
        public ElectronicProductsExportedMessage() { }
    }
}
