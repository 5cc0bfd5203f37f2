/*
 * Simulates the main-menu scene: it builds the three behaviours, sends each Awake and then the
 * controller Start, buys every product named in args, and prints the results.
 */
using UnityEngine;

public static class Program {

	internal static void LoadMainMenu() {
		Application.loadedLevelName = "Main Menu";
		foreach (MonoBehaviour behaviour in new MonoBehaviour[] { new MainScreen(), new OpenIABTest(), new InAppController() }) {
			behaviour.SendMessage("Awake");
		}
		InAppController.instance.SendMessage("Start");
	}

	static void Main(string[] args) {
		LoadMainMenu();
		foreach (string productIdentifier in args) {
			InAppController.instance.PurchaseProduct(productIdentifier);
		}
		MonoBehaviour.print("Coins: " + Game.noOfCoinsLeft + ", hasDoneIap: " + InAppController.hasDoneIap);
	}
}
