/*
 * Handles in-app purchases for removing ads. Start sets up the store and requests product data.
 * Purchase buys a product by id. Restore scans items the player already owns. Purchase and Restore
 * both call RemoveAds on the GameScript attached to the same GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomIAP : MonoBehaviour {

	public string androidPublicKey = string.Empty;

	void Start() 
	{
		Prime31.IAP.init ("YOUR_ANDROID_PUBLIC_KEY");
		Prime31.IAP.requestProductData(new string[] { "com.telbetor.hop.no_ads" }, new string[]{ "com.telbetor.hop.remove_ads" }, delegate (List<Prime31.IAPProduct> productList) {
		});
	}

	public void Purchase(string id) 
	{
		// Any successful purchase removes ads, whatever the id. A failed purchase leaves
		// everything unchanged, and its error text is not used.
		Prime31.IAP.purchaseNonconsumableProduct (id, delegate (bool didSucceed, string error) {
			if (didSucceed) {
				GetComponent<GameScript> ().RemoveAds ();
			}
		});
	}

	public void Restore() 
	{
		System.Action<string> onPurchase = delegate (string productId) {
			GetComponent<GameScript> ().RemoveAds ();
		};
		
		foreach (Prime31.GooglePurchase purchaseData in Prime31.IAP.androidPurchasedItems) {
			// Only the remove-ads product in the Purchased state counts. Each matching entry calls
			// RemoveAds once.
			if (purchaseData.productId == "com.telbetor.hop.remove_ads" &&
				purchaseData.purchaseState == Prime31.GooglePurchase.GooglePurchaseState.Purchased) {
				onPurchase (purchaseData.productId);
			}
		}
	}
}
