// Stand-in for the Prime31 in-app billing plug-in, as a billing service that always answers unpaid:
// a purchase fails and nothing is bought, unless a test's own call sets paymentAccepted.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class IAPProduct
	{
		public string productId;
	}

	public class GooglePurchase
	{
		public enum GooglePurchaseState { Purchased, Canceled, Refunded }

		public string productId;
		public GooglePurchaseState purchaseState;
	}

	public static class IAP
	{
		public static string publicKey;
		public static List<IAPProduct> products = new List<IAPProduct> ();
		/// <summary>False unless a test sets it: the player never pays here.</summary>
		public static bool paymentAccepted;
		public static List<GooglePurchase> androidPurchasedItems = new List<GooglePurchase> ();

		public static void init (string androidPublicKey)
		{
			publicKey = androidPublicKey;
		}

		/// <summary>
		/// On Android only the Android SKUs are asked for; the store knows each of them.
		/// </summary>
		public static void requestProductData (string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			products = new List<IAPProduct> (Array.ConvertAll (androidSkus, sku => new IAPProduct { productId = sku }));
			completionHandler (products);
		}

		public static void purchaseNonconsumableProduct (string productId, Action<bool, string> completionHandler)
		{
			if (!paymentAccepted) {
				completionHandler (false, "payment declined: " + productId + " is not paid for");
				return;
			}
			androidPurchasedItems.Add (new GooglePurchase { productId = productId, purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
			completionHandler (true, null);
		}
	}
}
