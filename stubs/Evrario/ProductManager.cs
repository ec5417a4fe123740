// Stand-in for the maker's store and billing SDK, which cannot be had here. The host lists the
// products; billing answers unpaid (FAILED) unless a test's own call makes it answer SUCCESS.
using System;
using System.Collections.Generic;
using Core.Utils;

namespace Evrario.Market
{
    public class Product
    {
        public string clientID;

        public string productCode;

        public string localizedPrice;

        public bool isSubscription;
    }

    public class ProductManager : MonoSingleton<ProductManager>
    {
        public enum PurchaseResult
        {
            SUCCESS,
            FAILED
        }

        private readonly List<Product> m_products = new List<Product>();

        private readonly List<Product> m_purchased = new List<Product>();

        private PurchaseResult m_billingAnswer = PurchaseResult.FAILED;

        /// <summary>
        /// Lists a product in the store, as the store's console would.
        /// </summary>
        public void AddProduct(Product product)
        {
            m_products.Add(product);
        }

        /// <summary>
        /// For tests only: what billing answers to the purchases that follow.
        /// </summary>
        public void SetBillingAnswerForTest(PurchaseResult answer)
        {
            m_billingAnswer = answer;
        }

        /// <summary>
        /// The product with that client id or product code.
        /// </summary>
        public Product GetProduct(string id)
        {
            return GetProductWithClientID(id) ?? GetProductFromProductCode(id);
        }

        public Product GetProductWithClientID(string clientID)
        {
            return m_products.Find(product => product.clientID == clientID);
        }

        public Product GetProductFromProductCode(string productCode)
        {
            return m_products.Find(product => product.productCode == productCode);
        }

        /// <summary>
        /// The client id of the subscription product, or null when none is listed.
        /// </summary>
        public string GetSubscriptionProductID()
        {
            Product subscription = m_products.Find(product => product.isSubscription);
            return subscription == null ? null : subscription.clientID;
        }

        public void BuyProduct(string id, Action<Product, PurchaseResult> callback)
        {
            Product product = GetProduct(id);
            PurchaseResult result = product == null ? PurchaseResult.FAILED : m_billingAnswer;
            if (result == PurchaseResult.SUCCESS) m_purchased.Add(product);
            callback(product, result);
        }

        internal bool HasBeenBought(Product product)
        {
            return m_purchased.Contains(product);
        }
    }
}
