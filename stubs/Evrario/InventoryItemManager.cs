// Stand-in for the maker's inventory SDK, which cannot be had here: what the store stand-in
// recorded as bought.
using Core.Utils;
using Evrario.Market;

namespace Evrario
{
    public class InventoryItemManager : MonoSingleton<InventoryItemManager>
    {
        public bool HasPurchasedProduct(Product product)
        {
            return MonoSingleton<ProductManager>.Instance.HasBeenBought(product);
        }
    }
}
