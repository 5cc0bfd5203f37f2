/*
 * Drives purchases through the stubbed store: each test starts from zeroed statics and a fresh
 * main menu, buys one product, then checks coins, the theme flag, GUI text or the IAP flag.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class InAppControllerTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every one; static state
	/// would otherwise carry over between tests.
	/// </summary>
	public InAppControllerTests() {
		Game.isAllThemeUnlocked = 0;
		Game.noOfCoinsLeft = 0;
		PlayerPrefs.SetInt("Has Done IAP", 0);
		Program.LoadMainMenu();
		new GUIManager().SendMessage("Awake");
	}

	[Fact]
	public void UnpaidPurchaseCreditsNothing() {
		InAppController.instance.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(0, Game.noOfCoinsLeft);
		Assert.Equal(0, InAppController.hasDoneIap);
	}

	[Fact]
	public void PaidCoinPackOnMainMenuCreditsAndIsSaved() {
		OpenIABTest.instance.isPaid = true;
		InAppController.instance.PurchaseProduct(InAppController.coinPack3IAPIdentifier);
		Assert.Equal(80000, Game.noOfCoinsLeft);
		Assert.Equal("80000", MainScreen.instance.coinsText);
		// Clears the flag and reruns Start, so the next assert checks what Start restores rather
		// than what the purchase set.
		InAppController.hasDoneIap = 0;
		InAppController.instance.SendMessage("Start");
		Assert.Equal(1, InAppController.hasDoneIap);
	}

	[Fact]
	public void PaidUnlockAllThemesInGameRefreshesGameGUI() {
		Application.loadedLevelName = "Level 1";
		OpenIABTest.instance.isPaid = true;
		InAppController.instance.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Assert.Equal(1, Game.isAllThemeUnlocked);
		Assert.Equal("0", GUIManager.instance.coinsText);
	}

	[Fact]
	public void TestingModeCreditsAfterDelay() {
		InAppController.instance.isTesting = true;
		InAppController.instance.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(0, Game.noOfCoinsLeft);
		// Polls for up to 10000 ms because the credit is expected only after a delay; if it never
		// arrives, the assert below fails.
		SpinWait.SpinUntil(() => Game.noOfCoinsLeft != 0, 10000);
		Assert.Equal(10000, Game.noOfCoinsLeft);
	}
}
