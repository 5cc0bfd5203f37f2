/*
 * Handles in-app purchases of coin packs and a theme unlock, and applies their rewards to the
 * shared Game state. PurchaseProduct sends a request to OpenIABTest, or in testing mode schedules
 * DummyPurchase, which replays the success path after dummyTestingTime seconds. Both outcome
 * handlers clear the in-progress flag. On success it also refreshes the current scene's GUI,
 * records in PlayerPrefs that a purchase happened, and saves game settings. Awake sets the static
 * instance and turns testing off when Game.isReadyForAppStore is set.
 */
using UnityEngine;


public class InAppController : MonoBehaviour {
	
	internal static InAppController instance;
	
	public static string coinPack1IAPIdentifier = "com.hot.scatter.slots.free.valvovio.coinpack1";
	public static string coinPack2IAPIdentifier = "com.hot.scatter.slots.free.valvovio.coinpack2";
	public static string coinPack3IAPIdentifier = "com.hot.scatter.slots.free.valvovio.coinpack3";
	public static string coinPack4IAPIdentifier = "com.hot.scatter.slots.free.valvovio.coinpack4";
	public static string coinPack5IAPIdentifier =  "com.hot.scatter.slots.free.valvovio.coinpack5";
	public static string specialPack1 = "com.hot.scatter.slots.free.valvovio.specialcoinpack1";
	public static string unlockAllThemeIdentifier = "com.hot.scatter.slots.free.valvovio.unlockallthemes";


	private bool purchaseUnderProcess;
	
	/// <summary>
	/// Only Awake clears this, so any build not flagged as ready for the store simulates its
	/// purchases.
	/// </summary>
	internal bool isTesting = true;
	private float dummyTestingTime = 3f;
	private string currentDummyIdentifier = string.Empty;
	
	/// <summary>
	/// Holds 0 or 1 and is stored under "Has Done IAP"; Start loads it and falls back to the
	/// current value.
	/// </summary>
	public static int hasDoneIap = 0;
	
	
	void Awake() {
		
		instance = this;

		if (Game.isReadyForAppStore) {
			this.isTesting = false;
		} else {
			print ("Purchased Enable");
		}
	}
    
	void Start() {
		
		hasDoneIap = PlayerPrefs.GetInt ("Has Done IAP", hasDoneIap);
	}
    
	internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity) {
   
		// Any other identifier, specialPack1 included, adds nothing but still runs the bookkeeping
		// below, so hasDoneIap becomes 1.
		if (productIdentifier == unlockAllThemeIdentifier) {
			Game.isAllThemeUnlocked = 1;
		} else if(productIdentifier == coinPack1IAPIdentifier) {
			Game.noOfCoinsLeft += 10000; 
		} else if(productIdentifier == coinPack2IAPIdentifier) {
			Game.noOfCoinsLeft += 30000;
		} else if(productIdentifier == coinPack3IAPIdentifier) {
			Game.noOfCoinsLeft += 80000;
		} else if(productIdentifier == coinPack4IAPIdentifier) {
			Game.noOfCoinsLeft += 250000;
		} else if(productIdentifier == coinPack5IAPIdentifier) {
			Game.noOfCoinsLeft += 550000;
		}
		
		UpdateGUI();
		hasDoneIap = 1;
		PlayerPrefs.SetInt("Has Done IAP", hasDoneIap);
		Game.SaveGameSettings ();
		purchaseUnderProcess = false;
		
		if(isTesting) {
			print ("Dummy Purchase : "+currentDummyIdentifier+" Successful");
		}

		// Reloads the current scene after the save above has run.
		if(productIdentifier == unlockAllThemeIdentifier) {
			Application.LoadLevel (Application.loadedLevel);
		}
	}
	
	internal void UpdateGUI()
	{
		// The scene name picks which screen refreshes; every other scene relies on
		// GUIManager.instance.
		if(Application.loadedLevelName == "Main Menu") {
			
			Debug.Log("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI();
		} else {
			GUIManager.instance.UpdateGUI();
		}
	}
	
	internal void OnPurchaseFailed(string error) {
		
		Debug.Log ("purchase failed with error: " + error);
		purchaseUnderProcess = false;
	}
	
	private void DummyPurchase()
	{
		OnPurchaseSuccessful(currentDummyIdentifier, string.Empty,1); // string.Empty => Receipt Not available in unknow store/market
	}
	
	public void PurchaseProduct(string productIdentifier)
	{
		Debug.Log ("hackyhack: PurchaseProduct function");
		Debug.Log ("hackyhack: productid :" + productIdentifier);

		purchaseUnderProcess = true;
				
		if(isTesting) {
			// There is only one slot, so a second call within the delay overwrites it, and both
			// scheduled calls then grant the later product.
			currentDummyIdentifier = productIdentifier;
			Invoke ("DummyPurchase",dummyTestingTime);
		} else {
			OpenIABTest.instance.PurchaseProduct (productIdentifier);
		}
	}
	
	private void RemoveActivityView()
	{
		
	}
}
