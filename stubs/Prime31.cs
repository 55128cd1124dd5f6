// Stand-in for Prime31's Google Play billing plugin, not the plugin: billing answers unpaid. Only a
// test's own call, adding to GoogleIAB.bought, marks a product bought. No store is reached.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString()
		{
			return productId;
		}
	}

	public class GoogleSkuInfo
	{
	}

	public static class GoogleIAB
	{
		internal static HashSet<string> bought = new HashSet<string>();

		public static void init(string publicKey)
		{
		}

		public static void queryInventory(string[] skus)
		{
			// The answer event fires inside this call, before it returns, whereas the plugin
			// raises it later from the store.
			GoogleIABManager.QueryInventorySucceeded(skus.Where(bought.Contains).Select(s => new GooglePurchase { productId = s }).ToList(), new List<GoogleSkuInfo>());
		}

		public static void purchaseProduct(string sku)
		{
			if (bought.Contains(sku))
			{
				GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
			}
			else
			{
				GoogleIABManager.PurchaseFailed("The purchase was not paid", 1);
			}
		}
	}

	public class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void PurchaseSucceeded(GooglePurchase purchase)
		{
			purchaseSucceededEvent?.Invoke(purchase);
		}

		internal static void PurchaseFailed(string error, int response)
		{
			purchaseFailedEvent?.Invoke(error, response);
		}

		internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
			queryInventorySucceededEvent?.Invoke(purchases, skus);
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj is IEnumerable items ? "[" + string.Join(", ", items.Cast<object>()) + "]" : obj);
		}
	}
}
