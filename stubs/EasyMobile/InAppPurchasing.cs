// Stand-in for EasyMobile's InAppPurchasing: no store is reachable, so every purchase is answered unpaid.
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace EasyMobile
{
    public class IAPProduct
    {
        public string Name;
    }

    public static class InAppPurchasing
    {
        public static event Action InitializeSucceeded;
        public static event Action InitializeFailed;
        public static event Action<IAPProduct> PurchaseCompleted;
        public static event Action<IAPProduct, string> PurchaseFailed;

        /// <summary>Asks the store; the store answers unpaid, and nothing is granted.</summary>
        public static void Purchase(string productName)
        {
            Engine.Report("purchase request: " + productName + " -> failed (unpaid)");
            PurchaseFailed?.Invoke(new IAPProduct { Name = productName }, "no store");
        }

        public static ProductMetadata GetProductLocalizedData(string productName) { return null; }
    }
}
