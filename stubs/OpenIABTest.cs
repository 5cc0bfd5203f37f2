// Stand-in for the OpenIAB store plug-in's purchase script (a billing service, not rebuilt): it answers unpaid unless a test sets isPaid.
using UnityEngine;

public class OpenIABTest : MonoBehaviour {

	internal static OpenIABTest instance;

	public bool isPaid;

	void Awake() {
		instance = this;
	}

	public void PurchaseProduct(string productIdentifier) {
		if (isPaid) {
			InAppController.instance.OnPurchaseSuccessful(productIdentifier, string.Empty, 1);
		} else {
			InAppController.instance.OnPurchaseFailed("not paid");
		}
	}
}
