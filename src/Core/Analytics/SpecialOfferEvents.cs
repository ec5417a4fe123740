using Evrario.Market;

namespace Core.Analytics
{
    public static class SpecialOfferEvents
    {
        /// <summary>
        /// Reports a purchase of a special offer's product and whether it went through.
        /// </summary>
        public static void SendSpecialOfferPurchased(Product product, ProductManager.PurchaseResult result)
        {
            Dispatcher.SendEvent(
                Events.PURCHASED_PRODUCT,
                Params.PRODUCT_ID, product == null ? null : product.productCode,
                Params.RESULT, result == ProductManager.PurchaseResult.SUCCESS ? ParamValues.COMPLETE : ParamValues.FAILED
            );
        }
    }
}
